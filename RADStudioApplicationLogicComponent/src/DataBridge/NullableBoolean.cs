/*
 * Wraps a NullableBooleanEnum that is Null after the parameterless constructor and True or False
 * when built from a bool, so an unset result can be told apart from false.
 */
namespace RADStudioApplicationLogicComponent.DataBridge
{
	public class NullableBoolean
	{
		private NullableBooleanEnum value;
		
		public NullableBoolean()
		{
			Value = NullableBooleanEnum.Null;
		}
		
		public NullableBoolean(bool objectValue)
		{
			if (objectValue)
			{
				Value = NullableBooleanEnum.True;
			}
			else
			{
				Value = NullableBooleanEnum.False;
			}
		}
		
		public NullableBooleanEnum Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
