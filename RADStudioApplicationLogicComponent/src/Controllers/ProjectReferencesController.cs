using RADStudioApplicationLogicComponent.Logging;

namespace RADStudioApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Made by the ControllerManager; it has no operations yet.
    /// </summary>
    public class ProjectReferencesController
    {
        private ErrorHandler errorProcessor;
        private ApplicationController appController;

        public ProjectReferencesController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.errorProcessor = errorProcessorArg;
            this.appController = appControllerArg;
        }
    }
}
