// Stand-ins for the cloud fabric and its queue storage, a folder a queue
new ShipOrder.WorkerRole().Start();

namespace Microsoft.ServiceHosting.ServiceRuntime
{
  public enum RoleStatus { Healthy }

  public abstract class RoleEntryPoint
  {
    public abstract void Start();
    public abstract RoleStatus GetHealthStatus();
  }

  public class RoleManager
  {
    /// <summary>
    /// Ignores the log name and prints to the console; the real one writes the named log.
    /// </summary>
    public static void WriteToLog(string log, string message) => Console.WriteLine(message);
  }
}

namespace Microsoft.Samples.ServiceHosting.StorageClient
{
  public record MessageQueue(string Name);
  public record MessageReceivedEventArgs(Message Message);
  public record Message(string Path)
  {
    public string ContentAsString() => File.ReadAllText(Path);
  }
}
