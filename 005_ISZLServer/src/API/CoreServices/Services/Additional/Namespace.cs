// The web models of ISZL import this namespace, which holds no service of ISZL yet.
namespace ISZL.Server.API.CoreServices.Services.Additional
{
}
