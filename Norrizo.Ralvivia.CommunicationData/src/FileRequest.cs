/*
 * Serializable pair of an AccessConnection and a file path; the parameterless constructor leaves
 * both fields null.
 */
using System;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class FileRequest
    {
        public AccessConnection AcceessConnection;
        public string FilePath;

        public FileRequest()
        {

        }
        public FileRequest(AccessConnection accessConnection, string filePath)
        {
            this.AcceessConnection = accessConnection;
            this.FilePath = filePath;
        }
    }
}
