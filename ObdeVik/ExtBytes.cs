namespace ObdeVik
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    public static class ExtBytes
    {
        /// <summary>
        /// Null input returns null. An empty array still yields a gzip header and footer.
        /// </summary>
        public static byte[] DeflateGzip(this byte[] input)
        {
            if (input == null)
                return null;

            byte[] retval;
            using (MemoryStream msi = new MemoryStream())
            {
                using (GZipStream gs = new GZipStream(msi, CompressionMode.Compress))
                {
                    gs.Write(input, 0, input.Length);
                }

                // Read only after the GZipStream is disposed, because the final block and footer
                // are written on dispose. ToArray still works on the closed MemoryStream.
                retval = msi.ToArray();
            }
            return retval;
        }
        /// <summary>
        /// Decompresses the whole input into memory. Input that is not valid gzip throws when the
        /// stream is read.
        /// </summary>
        public static byte[] InflateGzip(this byte[] input)
        {
            if (input == null)
                return null;

            byte[] retval;
            using (MemoryStream msi = new MemoryStream(input))
            {
                using (GZipStream gs = new GZipStream(msi, CompressionMode.Decompress))
                {

                    using (MemoryStream mso = new MemoryStream())
                    {
                        gs.CopyTo(mso);
                        retval = mso.ToArray();
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// The int arguments are cast to uint, so negative values become very large unsigned
        /// numbers.
        /// </summary>
        public static byte[] SubBytes(this byte[] bSource, int startIdx, int count = 0)
        {
            return SubBytes(bSource, (uint)startIdx, (uint)count);
        }
        /// <summary>
        /// A count of 0 means "to the end of the array". For a 10-byte source, start 3 with count 0
        /// gives bytes 3-9 (7 bytes), and start 3 with count 4 gives bytes 3-6. Array.Copy throws
        /// if start plus count passes the end.
        /// </summary>
        public static byte[] SubBytes(this byte[] bSource, uint startIdx, uint count = 0)
        {
            if (bSource == null)
                return null;

            uint num = (uint)bSource.Length;

            if (startIdx != 0)
                num -= startIdx;
            if (count != 0)
                num = count;

            byte[] bReturn = new byte[num];

            Array.Copy(bSource, startIdx, bReturn, 0, bReturn.Length);

            return bReturn;
        }

        /// <summary>
        /// Drops count bytes starting at startIdx. For a 10-byte source, start 2 with count 3 gives
        /// bytes 0-1 followed by 5-9 (7 bytes).
        /// </summary>
        public static byte[] RemoveBytes(this byte[] bSource, int startIdx, int count)
        {
            if (bSource == null)
                return null;

            // Create a new byte array that is large enough for the removal
            byte[] bNew = new byte[bSource.Length - count];

            // Copy all of the bytes BEFORE the specified index into the new array
            Array.Copy(bSource, 0, bNew, 0, startIdx);

            // Copy all of the bytes AFTER the specified index into the new array
            Array.Copy(bSource, startIdx + count, bNew, startIdx, bSource.Length - startIdx - count);

            // Return the new array with the specified bytes removed
            return bNew;
        }

        /// <summary>
        /// A null source returns null even when bPrepend has data. A null bPrepend returns the same
        /// source instance, not a copy.
        /// </summary>
        public static byte[] PrependBytes(this byte[] bSource, byte[] bPrepend)
        {
            if (bSource == null)
                return null;
            if (bPrepend == null)
                return bSource;

            // Create a new byte array that is large enough for BOTH arrays
            byte[] bNew = new byte[bSource.Length + bPrepend.Length];

            // Copy the byte array to be prepended into the first part of the byte array to return
            Array.Copy(bPrepend, 0, bNew, 0, bPrepend.Length);

            // Copy the byte array to prepend onto into the second part of the array to return
            Array.Copy(bSource, 0, bNew, bPrepend.Length, bSource.Length);

            // Return the modified byte array
            return bNew;
        }

        /// <summary>
        /// A null source returns bAppend itself. A null or empty bAppend returns bSource itself. In
        /// both cases the caller may get an array that is shared, not a fresh one.
        /// </summary>
        public static byte[] AppendBytes(this byte[] bSource, byte[] bAppend)
        {
            if (bSource == null)
                return bAppend;
            if (bAppend == null || bAppend.Length == 0)
                return bSource;

            // Create a new byte array that is large enough for BOTH arrays
            byte[] bNew = new byte[bSource.Length + bAppend.Length];

            // Copy the byte array to append datath into the first part of the byte array to return
            Array.Copy(bSource, 0, bNew, 0, bSource.Length);

            // Copy the byte array to append into the second part of the array to return
            Array.Copy(bAppend, 0, bNew, bSource.Length, bAppend.Length);

            // Return the modified byte array
            return bNew;
        }

        public static byte[] ReverseBytes(this byte[] bSource)
        {
            if (bSource == null)
                return null;

            // An empty input is returned as the same instance. Any other input gives a new array.
            if (bSource.Length == 0)
                return bSource;

            byte[] bNew = new byte[bSource.Length];

            int newidx = 0;
            for (int idx = bSource.Length - 1; idx >= 0; idx--)
            {
                bNew[newidx] = bSource[idx];
                newidx++;
            }
            return bNew;
        }


        /// <summary>
        /// A null array gives "". A null encoding falls back to Encoding.Default, which is UTF-8 on
        /// .NET 8.
        /// </summary>
        public static string AsString(this byte[] input, Encoding enc)
        {
            if (input == null) return "";

            if (enc == null) //= default encoding
                return Encoding.Default.GetString(input);

            return enc.GetString(input);
        }
        public static string AsString1252(this byte[] input)
        {
            // Code page 1252 can only be resolved on .NET 8 after the code-pages provider is
            // registered.
            Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            return AsString(input, Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// BitConverter gives "0A-FF". With removeSplitter set it gives "0AFF".
        /// </summary>
        public static string AsHex(this byte[] input, bool removeSplitter = false)
        {
            if (input == null) return null;
            if (removeSplitter) return BitConverter.ToString(input).Replace("-", "");
            return BitConverter.ToString(input);
        }
        public static string AsBase64(this byte[] input)
        {
            if (input == null) return null;
            if (input.IsNullOrEmpty()) return "";

            return System.Convert.ToBase64String(input);
        }
    }
}
