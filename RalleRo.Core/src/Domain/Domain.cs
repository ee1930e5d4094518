// The namespace that OrderProductRollingDao imports; no type of the data layer lives in it.
namespace RalleRo.Core.Domain
{
}
