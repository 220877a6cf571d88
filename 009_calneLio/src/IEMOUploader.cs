using System;
using System.Security.Cryptography.X509Certificates;

namespace calneLio
{
    /// <summary>Uploads one package of records to the health-data service and returns its answer as XML.</summary>
    internal interface IEMOUploader : IDisposable
    {
        string UploadData(string data, string oznakaObrazca, string bpiIzvajalca, X509Certificate2 cert, string url);
    }
}
