// Stands in for small Unity names the game's using lines need: GraphicsBuffer, Audio, Rendering, Profiling, Serialization, Unity.Collections.
namespace UnityEngine { public sealed class GraphicsBuffer { } }
namespace UnityEngine.Audio { public class AudioMixer : Object { } }
namespace UnityEngine.Rendering { public class SortingGroup : Behaviour { } }
namespace UnityEngine.Profiling { public static class Profiler { } }
namespace UnityEngine.Serialization { public class FormerlySerializedAsAttribute : System.Attribute { } }
namespace Unity.Collections { public enum Allocator { } }
