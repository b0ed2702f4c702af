/*
 * Declares the COM-facing contract, pinned by its Guid attribute, whose methods take a string or
 * integer argument and return a string, an integer or a boolean.
 */
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ziadanky
{
    /// <summary>
    /// Akčna a dátová verzia komponent Fenmera ActiveX
    /// </summary>
    [Guid("4A2D9269-7D49-4977-AA30-31501012946B")]
    public interface IAxlab_ziadanky_com_v2
    {
        string Verzia();

        void Inicializacia();

        string ZobrazZiadanku(int pid);

        string ZobrazZiadankuArchiv(int pid);

        /// <summary>
        /// The second argument defaults to false, so callers may pass only the input string.
        /// </summary>
        int ZoznamZiadaniek(String pvstup, Boolean pIbaNastavParametre=false);

        bool Dump(string pvystup);
    } //endinterface
} //endnamespace
