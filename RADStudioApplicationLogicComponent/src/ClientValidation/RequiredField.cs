/*
 * Describes one required property by name, together with a message, an object reference and flags
 * that decide how ClientValidationManager.Validate tests it. The constructor sets only the
 * must-be-true flag; IsRequiredInteger stays false unless a caller sets it afterwards. DataType
 * turns the two flags into one kind for the validator's switch.
 */
using RADStudioApplicationLogicComponent.Reflection;

namespace RADStudioApplicationLogicComponent.ClientValidation
{
    /// <summary>
    /// A field of the target that must be filled in: a string not empty, an integer above zero or
    /// a boolean that is true.
    /// </summary>
    public class RequiredField
    {
        private string fieldName;
        private string message;
        private object target;
        private bool isMustBeTrueBoolean;
        private bool isRequiredInteger;

        public RequiredField(string fieldName, string message, object target, bool mustBeTrue)
        {
            FieldName = fieldName;
            Message = message;
            Target = target;
            IsMustBeTrueBoolean = mustBeTrue;
        }

        public RADStudioFieldDataTypeEnum DataType
        {
            get
            {
                // String is the fallback, so an entry with neither flag set is checked as
                // non-empty text.
                RADStudioFieldDataTypeEnum dataType = RADStudioFieldDataTypeEnum.String;
                // Integer is tested first, so when both flags are set the entry is checked as an
                // integer above zero and the must-be-true flag has no effect.
                if (IsRequiredInteger)
                {
                    dataType = RADStudioFieldDataTypeEnum.Integer;
                }
                else if (IsMustBeTrueBoolean)
                {
                    dataType = RADStudioFieldDataTypeEnum.MustBeTrueBoolean;
                }
                return dataType;
            }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public object Target
        {
            get { return target; }
            set { target = value; }
        }

        public bool IsMustBeTrueBoolean
        {
            get { return isMustBeTrueBoolean; }
            set { isMustBeTrueBoolean = value; }
        }

        public bool IsRequiredInteger
        {
            get { return isRequiredInteger; }
            set { isRequiredInteger = value; }
        }
    }
}
