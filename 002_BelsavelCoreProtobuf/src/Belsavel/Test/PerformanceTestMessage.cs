using ProtoBuf;
using ProtocBuilder;
using Belsavel.Core.API;
using ZALVEVO.Protobuf.Interfaces;
using System.Collections.Generic;


namespace Belsavel.Test
{

	/// <summary>
	/// Message used to hold the results of a performance test run.
	/// </summary>
	[ProtoContract]
	[MessageInfo(MessageDirection.Bidirectional)]			
	[System.CodeDom.Compiler.GeneratedCode("C# port of performance_test.proto by Alex Sample <alex.sample@mail.example>", "1.0")]
	public class PerformanceTestMessage : Message
	{
	  /// <summary>
	  /// Request message. This is the message type that is expected from the client.
	  /// </summary>
	  [ProtoMember(1, IsRequired = false, Name = @"RequestMessage", DataFormat = DataFormat.Default)]
	  public RequestMessage RequestMessage;

	  /// <summary>
	  /// The UUID of the performance test run.
	  /// </summary>
	  [ProtoMember(2, IsRequired = false, Name = @"TestRunId", DataFormat = DataFormat.Default)]
	  public string testRunId = "";

	  /// <summary>
	  /// How much memory the test used.
	  /// </summary>
	  [ProtoMember(3, IsRequired = false, Name = @"DataUsed", DataFormat = DataFormat.Default)]
	  public string dataUsed = "";

	  /// <summary>
	  /// The results of the test run.
	  /// </summary>
	  [ProtoMember(4, IsRequired = false, Name = @"TestCaseResults", DataFormat = DataFormat.Default)]
	  public List<Belsavel.Test.PerformanceTestResultsMessage> testCaseResults;
	}

	/// <summary>
	/// Message used to hold the results of an individual test case.
	/// </summary>
	[ProtoContract]
	[MessageInfo(MessageDirection.Bidirectional)]			
	[System.CodeDom.Compiler.GeneratedCode("C# port of performance_test.proto by Alex Sample <alex.sample@mail.example>", "1.0")]
	public class PerformanceTestResultsMessage
	{
		/// <summary>
	/// The class name of the test case.
	/// </summary>
	[ProtoMember(1, IsRequired = false, Name = @"TestCaseId", DataFormat = DataFormat.Default)]
	public string testCaseId = "";

	///
	/// The load time recorder message for the test case.
	///
	[ProtoMember(2, IsRequired = false, Name = @"LoadTimeMessage", DataFormat = DataFormat.Default)]
	public Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loadTimeMessage;

	///
	/// The object logger message for the test case.
	///
	[ProtoMember(3, IsRequired = false, Name = @"ObjectLoggerResultsMessage", DataFormat = DataFormat.Default)]
	public Belsavel.Test.ObjectLoggerResultsMessage objectLoggerResultsMessage;

	///
	/// The FPS samples message for the test case.
	///
	[ProtoMember(4, IsRequired = false, Name = @"FpsMessage", DataFormat = DataFormat.Default)]
	public Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage fpsMessage;

	///
	/// The stall sample message for the test case.
	///
	[ProtoMember(5, IsRequired = false, Name = @"StallsMessage", DataFormat = DataFormat.Default)]
	public Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage stallsMessage;

	///
	/// The dialog show time message for the test case.
	///
	[ProtoMember(6, IsRequired = false, Name = @"DialogShowTimeMessage", DataFormat = DataFormat.Default)]
	public Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage dialogShowTimeMessage;

	///
	/// The diff between the before and after memory usage.
	///
	[ProtoMember(7, IsRequired = false, Name = @"MemoryUseDelta", DataFormat = DataFormat.FixedSize)]
	public double memoryUseDelta = (double)0;
	}
}
