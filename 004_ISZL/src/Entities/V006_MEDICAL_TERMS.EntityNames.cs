namespace ISZL.Entities
{
    public partial class V006_MEDICAL_TERMS
    {
        /// <summary>The entity's name, as the client names it (BR_CODE: the client makes new objects of the entity by it).</summary>
        public const string BR_CODE = "ISZL.V006_MEDICAL_TERMS";
    }
}
