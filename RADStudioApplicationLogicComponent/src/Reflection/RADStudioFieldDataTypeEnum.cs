/*
 * Field data type codes with fixed values; NotSet, at zero, is the enum's default value.
 */
using System;

namespace RADStudioApplicationLogicComponent.Reflection
{
    public enum RADStudioFieldDataTypeEnum
    {
        NotSet = 0,
        String = 1,
        Integer = 2,
        MustBeTrueBoolean = 3
    }
}
