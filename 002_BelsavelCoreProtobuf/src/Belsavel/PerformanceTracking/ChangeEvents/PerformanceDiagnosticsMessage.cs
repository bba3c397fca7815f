using ProtoBuf;
using ProtocBuilder;

/// <summary>
/// Performance tracking messages.
/// </summary>
namespace Belsavel.PerformanceTracking.ChangeEvents
{
	[ProtoContract]
	[MessageInfo(MessageDirection.ServerOutgoing)]
	[System.CodeDom.Compiler.GeneratedCode("C# port of performance_diagnostics.proto by Alex Sample <alex.sample@mail.example>", "1.0")]
	public class PerformanceDiagnosticsMessage : ZALVEVO.Protobuf.Interfaces.Message
	{
		///
		/// The total game object count during a profiler check.
		///
		[ProtoMember(1, IsRequired = true, Name = @"GameObjects", DataFormat = DataFormat.TwosComplement)]
		public int gameObjects;

		///
		/// The total active game object count during a profiler check.
		///
		[ProtoMember(2, IsRequired = true, Name = @"ActiveGameObjects", DataFormat = DataFormat.TwosComplement)]
		public int activeGameObjects;

		///
		/// The total visible renderer count during a profiler check.
		///
		[ProtoMember(3, IsRequired = true, Name = @"VisibleRenderers", DataFormat = DataFormat.TwosComplement)]
		public int visibleRenderers;

		///
		/// The total count of vertices of visible objects.
		///
		[ProtoMember(4, IsRequired = true, Name = @"VisibleVertices", DataFormat = DataFormat.TwosComplement)]
		public int visibleVertices;

		///
		/// The total count of materials of visible objects.
		///
		[ProtoMember(5, IsRequired = true, Name = @"VisibleMaterials", DataFormat = DataFormat.TwosComplement)]
		public int visibleMaterials;

		///
		/// The total count of shaders of visible objects.
		///
		[ProtoMember(6, IsRequired = true, Name = @"VisibleShaders", DataFormat = DataFormat.TwosComplement)]
		public int visibleShaders;
	}
}
