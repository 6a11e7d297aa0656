namespace ETHotfix
{
	/// <summary>
	/// A message of the hot-fix layer: any serialisable protobuf message.
	/// </summary>
	public interface IMessage : Google.Protobuf.IMessage
	{
	}

	public interface IActorMessage : IMessage
	{
		long ActorId { get; set; }
	}

	public interface IRequest : IMessage
	{
		int RpcId { get; set; }
	}

	public interface IResponse : IMessage
	{
		int Error { get; set; }

		string Message { get; set; }

		int RpcId { get; set; }
	}
}
