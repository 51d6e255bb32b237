/*
 * Names two serialization formats as enum values: Binary and Document.
 */
namespace GraphicObjects.XML
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
