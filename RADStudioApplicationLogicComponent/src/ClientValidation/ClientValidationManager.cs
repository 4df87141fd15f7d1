/*
 * Validate takes each entry of RequiredFields, reads the property named by its FieldName from the
 * target through reflection, and tests the value according to the entry's DataType. Entries that
 * fail are gathered into a fresh MissingFields collection on every call, so a caller should read
 * MissingFields after Validate and before the next call. The target argument is what gets read;
 * the Target stored on each RequiredField is not used here.
 */
using System.Reflection;
using RADStudioApplicationLogicComponent.Reflection;

namespace RADStudioApplicationLogicComponent.ClientValidation
{
    /// <summary>
    /// Checks an object's required fields, read by name through reflection.
    /// </summary>
    public class ClientValidationManager
    {
        private RequiredFieldCollection requiredFields = new RequiredFieldCollection();
        private RequiredFieldCollection missingFields = new RequiredFieldCollection();

        /// <summary>
        /// True when every required field is filled in; the others are left in MissingFields.
        /// </summary>
        public bool Validate(object target)
        {
            // Replaced rather than cleared, so a collection taken from an earlier call keeps its
            // old contents.
            MissingFields = new RequiredFieldCollection();

            foreach (RequiredField requiredField in RequiredFields)
            {
                object value = null;
                // A null target, or a name with no matching public instance property, leaves value
                // null, which fails every data type below.
                PropertyInfo property = (target != null) ? target.GetType().GetProperty(requiredField.FieldName) : null;
                if (property != null)
                {
                    value = property.GetValue(target, null);
                }

                bool valid = false;
                switch (requiredField.DataType)
                {
                    case RADStudioFieldDataTypeEnum.Integer:
                        // Only a boxed int passes, and only above zero: 5 passes, 0 or -3 fails,
                        // and a long or short property fails at any value because the is-test
                        // matches the exact type.
                        valid = (value is int) && ((int)value > 0);
                        break;
                    case RADStudioFieldDataTypeEnum.MustBeTrueBoolean:
                        // A nullable bool property that holds true boxes to bool and passes;
                        // holding null it fails.
                        valid = (value is bool) && (bool)value;
                        break;
                    default:
                        // Any other type passes when its ToString text is non-empty: "" fails but
                        // " " passes, and a non-null number or date always passes.
                        valid = (value != null) && (value.ToString().Length > 0);
                        break;
                }

                if (!valid)
                {
                    MissingFields.Add(requiredField);
                }
            }

            return (MissingFields.Count == 0);
        }

        public RequiredFieldCollection RequiredFields
        {
            get { return requiredFields; }
            set { requiredFields = value; }
        }

        public RequiredFieldCollection MissingFields
        {
            get { return missingFields; }
            set { missingFields = value; }
        }
    }
}
