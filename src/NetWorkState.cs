/// <summary>
/// The network as NetState.GetState reports it. None is never returned there.
/// </summary>
public enum NetWorkState
{
	None,
	Wifi,
	DataNetwork,
	UnReachable
}
