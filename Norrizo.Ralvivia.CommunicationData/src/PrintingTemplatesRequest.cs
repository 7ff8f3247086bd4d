using System;

namespace Norrizo.Ralvivia.CommunicationData
{
  /// <summary>
  /// The printing templates ready response used to determine if the used zip file containing a print template exists
  /// raise the on available print template event 
  /// </summary>
  [Serializable]
  public class PrintingTemplatesRequest
  {
    /// <summary>
    /// The zip file containing the printing templates 
    /// </summary>
    public string PrintingTemplatesZipFile;
    /// <summary>
    /// Is printing template ready
    /// the server will set this field to false if an internal error occured and
    /// true otherwise
    /// </summary>
    public bool IsTemplatesReady;

    /// <summary>
    /// Parameterless constructor for serializers that build the object and then fill the public
    /// fields.
    /// </summary>
    public PrintingTemplatesRequest()
    {        
    }

    /// <summary>
    /// The server sets isReady to false when it hit an internal error; the path is stored as given,
    /// with no check that the file exists.
    /// </summary>
    public PrintingTemplatesRequest(string pathToZipFile, bool isReady)
    {
      PrintingTemplatesZipFile = pathToZipFile;
      IsTemplatesReady = isReady;
    }
  }
}
