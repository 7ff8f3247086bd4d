/*
 * Listens on a loopback TCP port, reads one message per connection, turns it into a
 * NodeChangeRequest and raises MessageReceivedEvent so a handler can set the reply. StartListening
 * binds the socket and starts an accept thread. Each accepted connection gets its own thread
 * running handleRequests, which sends a reply where it can and always closes the socket. The
 * listener registers its own handler for PasteImport requests: it finds the active connection for
 * the service and role, then runs the paste import on the owner form's thread. StopListening and
 * Dispose stop the accept thread and close the socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.ClientMainForm
{
  /// <summary>
  /// Listen for any external events
  /// </summary>
  public class ExternalListener : IExternalListener, IDisposable
  {
    /// <summary>
    /// Matches importDataFromRequest so the call can be marshalled onto the owner form's thread
    /// with Invoke.
    /// </summary>
    private delegate void ImportDataFromRequest(ExternalFunctions.PasteImportTools pasteImportTools, string request, PropertyGridColumnsGenerator propertyGridColumnGenerator);

    /// <summary>
    /// Given to every plain-text message, and the only request type the listener's own handler
    /// processes.
    /// </summary>
    public static string DefaultPasteImportRequestType = "PasteImport";
    public event MessageReceived MessageReceivedEvent;

    /// <summary>
    /// Used only to tag log lines; each request takes the current value before it is incremented,
    /// so the first is #0.
    /// </summary>
    int lastIncomingRequestId = 0;

    EventsManager eventsManager;

    Socket inputSocket = null;
    Thread threadServer = null;

    Dictionary<ActiveConnection, GuiWayExplorer> guiWayExplorerDico = new Dictionary<ActiveConnection, GuiWayExplorer>();


    #region attributes
    private IPluginHost pluginHost;
    #endregion

    #region constructor
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="pluginHost"></param>
    public ExternalListener(IPluginHost pluginHost)
    {
      this.pluginHost = pluginHost;
      eventsManager = new EventsManager();
      // The event is named by string; the listener thereby handles its own event.
      eventsManager.Register(this, "MessageReceivedEvent", new MessageReceived(this.ExternalListener_messageReceivedEvent));

    }
    #endregion

    #region IExternalListener Members

    public bool Enabled
    {
      // True exactly while a socket exists, so a failed start that cleared the socket reads as not
      // running.
      get { return inputSocket != null; }
    }

    public void StartListening(int tcpInputPort)
    {
      if (Enabled)
      {
        // A second start fails before any socket is touched.
        throw new ArgumentException("This listener is already running.");
      }
      try
      {
        initInputSocket(tcpInputPort);
        //Create a thread that listen for communications from RS Editor
        this.threadServer = new Thread(incomingRequestsManager);
        this.threadServer.Name = "Ralvivia Incoming Requests Manager";
        this.threadServer.Start();
      }
      catch
      {
        // Clears whatever was created before the failure so Enabled reads false again, then
        // rethrows the original exception.
        StopListening();
        throw;
      }
    }

    public void StopListening()
    {
      if (this.threadServer != null)
      {
        //Stop the thread only for this instance
        try
        {
          this.threadServer.Abort();
        }
        finally
        {
          // Cleared in finally so the field is reset even if Abort throws.
          this.threadServer = null;
        }
      }
      if (this.inputSocket != null)
      {
        try
        {
          this.inputSocket.Close();
        }
        finally
        {
          // Cleared in finally so Enabled turns false and StartListening can be called again.
          this.inputSocket = null;
        }
      }
    }

    #endregion


    #region Initialization
    /// <summary>
    /// We open the listening port for our IPC to catch the RuleSet
    /// </summary>
    private void initInputSocket(int tcpInputPort)
    {
      this.inputSocket =
        new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
      // Loopback binding means only processes on this machine can connect.
      this.inputSocket.Bind(new IPEndPoint(IPAddress.Loopback, tcpInputPort));
      // Allows up to 32 pending connections before new ones are refused.
      this.inputSocket.Listen(32);
    }
    #endregion

    /// <summary>
    /// Dispatch requests in thread
    /// </summary>
    void incomingRequestsManager()
    {
      while (this.inputSocket != null)
      {
        Socket handler = this.inputSocket.Accept();
        // handler is declared inside the loop, so each thread captures its own socket.
        ThreadStart handleRequestsThreader = delegate
        {
          this.handleRequests(handler);
        };
        Thread threadHandler = new Thread(handleRequestsThreader);
        threadHandler.Start();
      }
    }


    #region handle IPC message
    /// <summary>
    /// Handle the incoming messages and launch the programming extension if needed
    /// </summary>
    void handleRequests(Socket handler)
    {
      Log.AdminInfo("Accepting TCP connection", "from '" + handler.RemoteEndPoint.ToString() + "'");
      int thisIncomingRequestId = lastIncomingRequestId++;
      try
      {
        String inputXml = NetTools.ReceiveMessage(handler);
        Log.CodeDebug("Incoming request #" + thisIncomingRequestId + " received", inputXml);
        NodeChangeRequest nodeSetChangeRequest = new NodeChangeRequest();

        // Well-formed XML is deserialized as a NodeChangeRequest; anything else raises
        // XmlException and is read as plain text.
        try
        {
          XmlDocument doc = new XmlDocument();
          // No resolver, so loading the XML does not fetch external resources.
          doc.XmlResolver = null;
          doc.LoadXml(inputXml);
          nodeSetChangeRequest = NodeChangeRequest.Deserialize(inputXml);
        }
        catch (XmlException)
        {
          // Plain text holds the service on the first line, the role on the second and the body
          // after. Example: "Svc\nAdmin\na\tb" gives Service "Svc", Role "Admin", Request "a\tb".
          // With fewer than two line breaks IndexOf returns -1, Substring throws, the outer catch
          // logs it and no reply is sent.
          nodeSetChangeRequest.Service = inputXml.Substring(0, inputXml.IndexOf("\n"));
          string service_request = inputXml.Substring(inputXml.IndexOf("\n") + 1);
          nodeSetChangeRequest.Role = service_request.Substring(0, service_request.IndexOf("\n"));
          nodeSetChangeRequest.RequestType = DefaultPasteImportRequestType;
          nodeSetChangeRequest.Request = service_request.Substring(service_request.IndexOf("\n") + 1);
        }

        NodeChangeRequestEventArgs args = new NodeChangeRequestEventArgs(nodeSetChangeRequest);
        // Handlers run synchronously on this connection thread; any of them may set Handled and
        // Result.
        if (MessageReceivedEvent != null)
        {
          MessageReceivedEvent(args);
        }
        // When no handler claims the request, the reply names its service, request type and role.
        if (!args.Handled)
        {
          args.Result = "The message sent was not processed because no service has handled the request. Check that target service is launched." + System.Environment.NewLine
                  + "(ServiceCode = '" + nodeSetChangeRequest.Service + "', RequestType = '" + nodeSetChangeRequest.RequestType + "', Role='" + nodeSetChangeRequest.Role + "')"
                  ;
        }

        NetTools.SendMessage(handler, args.Result);
        Log.CodeDebug("Result for Incoming request #" + thisIncomingRequestId + " sent");
      }
      catch (Exception ex)
      {
        Log.CodeDebug(ex);
      }
      finally
      {
        // Runs on success and failure alike; the endpoint is read before the socket is shut down
        // and closed.
        Log.AdminInfo("Closing TCP connection", "from '" + handler.RemoteEndPoint.ToString() + "'");
        handler.Shutdown(SocketShutdown.Both);
        handler.Close();
      }
    }

    public void Ping()
    {
      Log.AdminInfo("Ping received");
    }

    #endregion
    private void ExternalListener_messageReceivedEvent(NodeChangeRequestEventArgs e)
    {
      try
      {
        // Other request types leave Handled false, so the default reply applies unless another
        // handler claims them.
        if (e.NodeSetChangeRequest.RequestType != DefaultPasteImportRequestType)
        {
          return;
        }
        e.Result = SendImportRequest(e.NodeSetChangeRequest);
        e.Handled = true;
      }
      catch (Exception ex)
      {
        // A failure is logged and Handled stays false.
        Log.CodeError(ex);
      }
    }

    /// <summary>
    /// Maps the outcome to text: Succeeded gives "Succeeded", Failed gives "Failed (reason)", while
    /// NotFound or an exception leaves "NotFound".
    /// </summary>
    public string SendImportRequest(NodeChangeRequest request)
    {
      string result = "NotFound";
      try
      {
        RequestResult requestResult = incomingRequest(request);
        if (requestResult.Status == RequestStatus.Succeeded)
          result = "Succeeded";
        else if (requestResult.Status == RequestStatus.Failed)
          result = "Failed (" + requestResult.FailedReason + ")";
      }
      catch (Exception ex)
      {
        Log.CodeDebug(ex);
      }
      return result;
    }

    /// <summary>
    /// Handle a received request :
    /// - Find the connection for the requested service and role
    /// - Import the request data in the owner form thread
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    private RequestResult incomingRequest(NodeChangeRequest request)
    {
      Log.AdminInfo("Incoming Daemon Request", "request = " + request.ToString());

      try
      {
        ActiveConnection activeconnection = pluginHost.GetConnection(request.Service, request.Role);

        // A null connection means no session matches this service and role.
        if (activeconnection == null)
          return new RequestResult(RequestStatus.NotFound, "Not connected to requested service/role");

        if (string.IsNullOrEmpty(request.Request))
          return new RequestResult(RequestStatus.Failed, "Empty request");

        // A body that parses as XML is refused as not implemented; only non-XML text goes on to
        // the paste import.
        bool isXMLPasteImport = false;
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        try
        {
          doc.LoadXml(request.Request);
          isXMLPasteImport = true;
        }
        catch (XmlException)
        {
          
        }
        if (isXMLPasteImport)
        {
          return new RequestResult(RequestStatus.Failed, "XML import not implemented yet");
        }
        else
        {
          TypedRuleSet.TypedRuleSet ruleSet = activeconnection.RuleSet;
          TypedRuleSet.Role role = activeconnection.RsRole;

          GuiWayExplorer explorer = activeconnection.GuiWayExplorer;
          ExternalFunctions.PasteImportTools pasteImport = new ExternalFunctions.PasteImportTools(activeconnection);

          PropertyGridColumnsGenerator propertyGridColumnGenerator = new PropertyGridColumnsGenerator(activeconnection);
          // Invoke blocks until the import ends on the form thread, so Succeeded is returned only
          // after it finishes; an exception from the import reaches the catch below and becomes
          // Failed.
          if (pluginHost.OwnerForm.InvokeRequired)
          {
            ImportDataFromRequest importDataFromRequestDelegate = new ImportDataFromRequest(importDataFromRequest);
            pluginHost.OwnerForm.Invoke(importDataFromRequestDelegate, new object[] { pasteImport, request.Request, propertyGridColumnGenerator });
          }
          else
          {
            importDataFromRequest(pasteImport, request.Request, propertyGridColumnGenerator);
          }


          return new RequestResult(RequestStatus.Succeeded);
        }

      }
      catch (Exception ex)
      {
        return new RequestResult(RequestStatus.Failed, ex.Message);
      }
    }

    private void importDataFromRequest(ExternalFunctions.PasteImportTools pasteImportTools, string request, PropertyGridColumnsGenerator propertyGridColumnGenerator)
    {
      // Imports with ExceptArchives mode, using the owner form for any UI.
      pasteImportTools.ImportFromDaemon(request, propertyGridColumnGenerator, pluginHost.OwnerForm, ExternalFunctions.PasteImportTools.InsertUpdateAllMode.ExceptArchives);
    }
    #region IDisposable Members

    public void Dispose()
    {
      // Stops listening first, then disposes the events manager; setting it to null makes a
      // repeated Dispose skip that step.
      StopListening();
      if (eventsManager != null)
      {
        eventsManager.Dispose();
        eventsManager = null;
      }
    }

    #endregion

  }
}
