/*
 * Registers ProcessMessage with QueueManager as the handler for received messages, then keeps the
 * entry thread alive. Each message is logged, held ten seconds, sent on through QueueManager and
 * then deleted.
 */
using System.Threading;
using Microsoft.Samples.ServiceHosting.StorageClient;
using Microsoft.ServiceHosting.ServiceRuntime;
using OrderStateMachine;

namespace ShipOrder
{
  public class WorkerRole : RoleEntryPoint
  {
    public override void Start()
    {
      RoleManager.WriteToLog("Information", "ShipOrder Worker Process entry point called");

      MessageQueue inqueue = QueueManager.GetInboundQueue();

      MessageQueue outqueue = QueueManager.GetOutboundQueue();

      QueueManager.ListenToQueue(ProcessMessage);

      // Start never returns; this loop keeps the role running and logs about every 100 seconds.
      while (true)
      {
        Thread.Sleep(100000);
        RoleManager.WriteToLog("Information", "Working");
      }
    }

    public void ProcessMessage(object sender, MessageReceivedEventArgs e)
    {
      RoleManager.WriteToLog("Information", "Received inbound message " + e.Message.ContentAsString());
      Thread.Sleep(10000);
      // The message is deleted only after sending, so if SendMessage throws, the delete is never
      // reached.
      QueueManager.SendMessage(e.Message);
      QueueManager.DeleteMessage(e.Message);
    }
    public override RoleStatus GetHealthStatus()
    {
      // Always healthy, whatever the queue state.
      return RoleStatus.Healthy;
    }
  }
}
