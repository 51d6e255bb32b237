/*
 * Holds six strings (pattern, schema, procedure, ORG, ORGTO and type) that only the constructor
 * sets, since the setters are private.
 */
namespace ISZL.Entities;

public class VerificationRabbitPattern
{
    public string Pattern { get; private set; }
    public string Schema { get; private set; }
    public string Procedure { get; private set; }
    public string ORG { get; private set; }
    public string ORGTO { get; private set; }
    public string Type { get; private set; }

    /// <summary>
    /// Stores each argument exactly as given, without null or format checks.
    /// </summary>
    public VerificationRabbitPattern(string pattern, string schema, string procedure, string org, string orgto, string type)
    {
        Pattern = pattern;
        Schema = schema;
        Procedure = procedure;
        ORG = org;
        ORGTO = orgto;
        Type = type;
    }
}
