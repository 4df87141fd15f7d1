/*
 * Holds a field name together with an IgnoreTypeEnum value; the constructor assigns both through
 * the public setters, so construction and later edits store values the same way.
 */
namespace JalroRo
{
    public class IgnoreAsParameterField
    {
        #region Fields (2) 

        private string fieldNameToIgnore;
        private IgnoreTypeEnum ignoreType;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Neither argument is checked, so a null name or a NotSet type is stored as given.
        /// </summary>
        public IgnoreAsParameterField(string fieldNameToIgnore, IgnoreTypeEnum ignoreTypeArg)
        {
            FieldNameToIgnore = fieldNameToIgnore;
            IgnoreType = ignoreTypeArg;
        }

        #endregion Constructors 

        #region Properties (2) 

        public string FieldNameToIgnore
        {
            get { return fieldNameToIgnore; }
            set { fieldNameToIgnore = value; }
        }

        public IgnoreTypeEnum IgnoreType
        {
            get { return ignoreType; }
            set { ignoreType = value; }
        }

        #endregion Properties 
    }
}
