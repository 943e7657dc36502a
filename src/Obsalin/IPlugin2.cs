using Obsalin.MyhomeIe;
using System.Threading.Tasks;

namespace Obsalin
{
    /// <summary>
    /// The plug-in contract a host calls.
    /// </summary>
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }
}
