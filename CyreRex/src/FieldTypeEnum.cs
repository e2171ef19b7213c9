/*
 * Lists the four value kinds a field can be classified as.
 */
namespace CyreRex
{
    public enum FieldTypeEnum
    {
        String,
        Number,
        Double,
        DateTime
    }
}
