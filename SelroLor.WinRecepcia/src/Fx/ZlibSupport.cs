using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SelroLor.WinRecepcia.Fx
{
  /// <summary>
  /// Compressed data has a 4-byte little-endian uncompressed length followed by the zlib stream.
  /// Strings carry these bytes as one character per byte.
  /// </summary>
  public static class ZlibSupport
  {
    /// <summary>
    /// Copies the memory of a string to a byte array. (type conversion without loop).
    /// </summary>
    /// <param name="destination">The destination byte array.</param>
    /// <param name="source">The source string.</param>
    /// <param name="length">The length of bytes to copy.</param>
    [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", CharSet = CharSet.Ansi)]
    private static extern void CopyMemoryStringToBytes(
      byte[] destination,
      string source, 
      Int32 length);

    /// <summary>
    /// Copies the memory of a byte array to a string. (type conversion without loop).
    /// </summary>
    /// <param name="destination">The destination string.</param>
    /// <param name="source">The source byte array.</param>
    /// <param name="length">The length of bytes to copy.</param>
    [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", CharSet = CharSet.Ansi)]
    private static extern void CopyMemoryBytesToString(
      string destination, 
      byte[] source, 
      Int32 length);

    /// <summary>
    /// Copies the memory of a byte array to another byte array. (fast).
    /// </summary>
    /// <param name="destination">The destination byte array.</param>
    /// <param name="source">The source byte array.</param>
    /// <param name="length">The length of bytes to copy.</param>
    [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", CharSet = CharSet.Ansi)]
    private static extern void CopyMemoryBytesToBytes(
      byte[] destination, 
      byte[] source, 
      Int32 length);

    [DllImport("zlib.dll", EntryPoint = "compress")]
    private static extern long Compress(
      byte[] destination, 
      ref UInt32 destLen, 
      byte[] source, 
      UInt32 srcLen);

    [DllImport("zlib.dll", EntryPoint = "uncompress")]
    private static extern long Uncompress(
      byte[] destination, 
      ref UInt32 destLen, 
      byte[] source, 
      UInt32 srcLen);
    
    /// <summary>
    /// Uncompresses string source to string.
    /// </summary>
    /// <param name="data">the compressed source string.</param>
    /// <returns>uncompressed data string</returns>
    public static string UncompressStringToString(string data)
    {
      var dataString = "";
      byte[] dataBytes = null;

      // Null or blank input returns an empty string without calling zlib.
      if (data != null && data.Trim().Length != 0)
      {
        // CharSet.Ansi marshals the string as ANSI text, so each character becomes one byte.
        ConvertStringToDataBytes(data, ref dataBytes);
      }

      if (dataBytes != null && dataBytes.Length != 0)
      {
        var tmp = UncompressDataToData(dataBytes);
        // The uncompressed bytes are decoded with code page 1250.
        dataString = Encoding.GetEncoding(1250).GetString(tmp);
      }
      return dataString;
    }

    /// <summary>
    /// Uncompresses string source to byte array.
    /// </summary>
    /// <param name="data">the compressed source string.</param>
    /// <returns>uncompressed data bytes</returns>
    public static byte[] UncompressStringToData(string data)
    {
      // Null or blank input returns an empty array, not null.
      var retVal = new byte[] { };
      byte[] dataBytes = null;

      if (data != null && data.Trim().Length != 0)
      {
        ConvertStringToDataBytes(data, ref dataBytes);
      }

      if (dataBytes != null && dataBytes.Length != 0)
      {
        retVal = UncompressDataToData(dataBytes);
      }

      return retVal;
    }

    /// <summary>
    /// Compresses string source to string.
    /// </summary>
    /// <param name="data">the uncompressed source string.</param>
    /// <returns>compressed data string</returns>
    public static string CompressStringToString(string data)
    {
      var dataString = string.Empty;
      byte[] dataBytes = null;
      if (data != null && data.Trim().Length != 0)
      {
        ConvertStringToDataBytes(data, ref dataString, ref dataBytes);
      }

      if (dataBytes != null && dataBytes.Length != 0)
      {
        dataString = CompressDataToString(dataBytes);
      }

      return dataString;
    }

    /// <summary>
    /// Compresses byte array to string.
    /// </summary>
    /// <param name="dataBytes">the uncompressed source byte array.</param>
    /// <returns>compressed data string</returns>
    public static string CompressDataToString(byte[] dataBytes)
    {
      var dataString = string.Empty;
      var compressedDataBytes = CompressDataToData(dataBytes);

      // Code page 1250 turns each compressed byte into one character for storage as text.
      dataString = Encoding.GetEncoding(1250).GetString(compressedDataBytes);
      return dataString;
    }

    /// <summary>
    /// Compresses byte array to byte array.
    /// </summary>
    /// <param name="dataBytes">the uncompressed source byte array.</param>
    /// <returns>compressed data byte array</returns>
    public static byte[] CompressDataToData(byte[] dataBytes)
    {
      byte[] retBytes = null;
      // Null or empty input returns null.
      if (dataBytes != null && dataBytes.Length != 0)
      {
        var byteLen = (UInt32)dataBytes.Length;
        // This is the zlib worst-case output size. For example, 1000 bytes gives 1000 + 10 + 12 =
        // 1022.
        var testByteLen = (UInt32)Math.Ceiling(byteLen + (byteLen * 0.01) + 12);
        var outData = new byte[(int)testByteLen];
        Compress(outData, ref testByteLen, dataBytes, byteLen);
        // Compress writes the real compressed size back into testByteLen, and the buffer is
        // trimmed to it.
        Array.Resize(ref outData, (int)testByteLen);

        retBytes = new byte[testByteLen + 4];
        // The original length is written first so that decompression can size its buffer.
        CopyMemoryBytesToBytes(retBytes, BitConverter.GetBytes(byteLen), 4);
        Array.Copy(outData, 0, retBytes, 4, outData.Length);
        Array.Clear(outData, 0, outData.Length);
      }

      return retBytes;
    }

    /// <summary>
    /// Uncompresses byte array to byte array.
    /// </summary>
    /// <param name="dataBytes">the compressed source byte array.</param>
    /// <returns>uncompressed data byte array</returns>
    public static byte[] UncompressDataToData(byte[] dataBytes)
    {
      byte[] retBytes = null;
      if (dataBytes != null && dataBytes.Length != 0)
      {
        // This is the length of the payload without the 4-byte prefix. For example, a 104-byte
        // input gives 100.
        var byteLen = (dataBytes.GetUpperBound(0) - 4) + 1;

        var lenBytes = new byte[4];
        CopyMemoryBytesToBytes(lenBytes, dataBytes, 4);

        var uncompressedLen = BitConverter.ToUInt32(lenBytes, 0);

        var outData = new byte[dataBytes.Length - 4];
        Array.Copy(dataBytes, 4, outData, 0, outData.Length);

        retBytes = new byte[outData.Length];
        CopyMemoryBytesToBytes(retBytes, outData, outData.Length);

        Array.Clear(dataBytes, 0, dataBytes.Length);
        dataBytes = new byte[retBytes.Length];
        retBytes.CopyTo(dataBytes, 0);

        Array.Clear(retBytes, 0, retBytes.Length);
        // The output buffer is sized from the stored prefix, and Uncompress writes the actual
        // length back.
        retBytes = new byte[uncompressedLen];
        Uncompress(retBytes, ref uncompressedLen, dataBytes, (UInt32)byteLen);

        Array.Clear(dataBytes, 0, dataBytes.Length);
      }

      return retBytes;
    }

    #region Private Methods

    /// <summary>
    /// Converts the string data to byte array.
    /// </summary>
    /// <param name="data">The source string data to convert.</param>
    /// <param name="tmp">The returned string data from source string to preserve original string.</param>
    /// <param name="dataBytes">The converted byte array.</param>
    private static void ConvertStringToDataBytes(string data, ref string tmp, ref byte[] dataBytes)
    {
      tmp = data;
      dataBytes = new byte[tmp.Length];
      CopyMemoryStringToBytes(dataBytes, tmp, tmp.Length);
    }

    /// <summary>
    /// Converts the string data to byte array.
    /// </summary>
    /// <param name="data">The source string data to convert.</param>
    /// <param name="dataBytes">The converted byte array.</param>
    private static void ConvertStringToDataBytes(string data, ref byte[] dataBytes)
    {
      dataBytes = new byte[data.Length];
      CopyMemoryStringToBytes(dataBytes, data, data.Length);
    }

    /// <summary>
    /// Converts the byte array to string data.
    /// </summary>
    /// <param name="dataBytes">The source byte array to convert.</param>
    /// <param name="dataString">The converted string data.</param>
    private static void ConvertBytesToDataString(byte[] dataBytes, ref string dataString)
    {
      var tmp = string.Empty;
      tmp.PadLeft(dataBytes.Length);
      CopyMemoryBytesToString(dataString, dataBytes, dataBytes.Length);
      dataString = tmp;
    }
    #endregion
  }
}
