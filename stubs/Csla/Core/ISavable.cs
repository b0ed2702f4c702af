// Stand-in for CSLA .NET's Csla.Core.ISavable, written for this project.
using System.Threading.Tasks;

namespace Csla.Core
{
    /// <summary>
    /// An object that can save itself and return the saved object.
    /// </summary>
    public interface ISavable
    {
        Task<object> SaveAsync();
    }
}
