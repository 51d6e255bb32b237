/*
 * Declares a ParametersHolder for ISZL.Server that adds nothing to the ZENDEZO base holder.
 */
namespace ISZL.Server
{
    public class ParametersHolder : ZENDEZO.Server.Holders.ParametersHolder
    { 
    }
}
