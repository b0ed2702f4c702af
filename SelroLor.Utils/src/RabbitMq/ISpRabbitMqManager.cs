/*
 * Declares a disposable manager for ERecept signing, with a handler-registration side and an
 * awaitable call side, both keyed by kodLekara.
 */
using NLog;
using ServiceStack.Text;
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading.Tasks;
using SelroLor.Utils.RabbitMq.Models;
using SelroLor.Utils.RabbitMq.Models.Types;
using ServiceStack;

namespace SelroLor.Utils.RabbitMq
{
    public interface ISpRabbitMqManager : IDisposable
    {
        /// <summary>
        /// The handler receives each ERecept and returns the EReceptResponse that is sent back to
        /// the caller.
        /// </summary>
        void PodpisEReceptRegisterHandler(Func<ERecept, EReceptResponse> handler, string kodLekara);

        Task<EReceptResponse> PodpisEReceptCallAsync(ERecept erecept, string kodLekara);
    }
}
