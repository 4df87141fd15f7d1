/*
 * Holds a pair of field names as two settable strings; no code here compares the fields or the
 * values they name.
 */
namespace RADStudioApplicationLogicComponent.ClientValidation
{
    /// <summary>
    /// Pairs two field names.
    /// </summary>
    public class MatchedField
    {
        private string fieldName;
        private string matchedFieldName;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string MatchedFieldName
        {
            get { return matchedFieldName; }
            set { matchedFieldName = value; }
        }
    }
}
