/*
 * Stand-ins for three SDKs whose namespaces the scripts import but never use: TalkingData, WakandaDBAccess and Exces.
 * Each needs only to exist.
 */
namespace TalkingData
{
	class Namespace { }
}

namespace WakandaDBAccess
{
	class Namespace { }
}

namespace Exces
{
	class Namespace { }
}
