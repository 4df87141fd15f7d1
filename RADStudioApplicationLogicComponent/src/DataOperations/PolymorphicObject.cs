using RADStudioApplicationLogicComponent.DataBridge;

namespace RADStudioApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Carries one argument to a data operation or its result back.
    /// </summary>
    public class PolymorphicObject
    {
        private object objectValue;
        private NullableBoolean boolean;
        // -1 means no insert was attempted.
        private int integerValue = -1;

        public object ObjectValue
        {
            get { return objectValue; }
            set { objectValue = value; }
        }

        public NullableBoolean Boolean
        {
            get { return boolean; }
            set { boolean = value; }
        }

        public int IntegerValue
        {
            get { return integerValue; }
            set { integerValue = value; }
        }
    }
}
