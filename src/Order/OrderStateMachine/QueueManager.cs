/*
 * Folders serve as queues: a thread polls the inbound one each second, sending copies a file to
 * the outbound one, and deleting removes it.
 */
using Microsoft.Samples.ServiceHosting.StorageClient;

namespace OrderStateMachine
{
  public class QueueManager
  {
    public static MessageQueue GetInboundQueue() => new("in");

    public static MessageQueue GetOutboundQueue() => new("out");

    public static void ListenToQueue(EventHandler<MessageReceivedEventArgs> handler) => new Thread(() =>
    {
      while (true)
      {
        // Files not deleted are handed to the handler again on every pass.
        foreach (var file in Directory.GetFiles(GetInboundQueue().Name))
          handler(null, new(new(file)));
        Thread.Sleep(1000);
      }
    }).Start();

    public static void SendMessage(Message message) =>
      File.Copy(message.Path, Path.Combine(GetOutboundQueue().Name, Path.GetFileName(message.Path)));

    public static void DeleteMessage(Message message) => File.Delete(message.Path);
  }
}
