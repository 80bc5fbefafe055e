/*
 * Stand-in for the barcode library HHP.DataCollection.EZConfig, which can't be had here.
 * EasyFormatConfig calls only these members. The encoding itself is handed on to ZXing.Net:
 * RawData becomes one Aztec symbol per SymbolCapacity characters, in order.
 */
using System;
using System.Drawing.Imaging;
using ZXing;

namespace HHP.DataCollection.EZConfig
{
    public class EZConfigControl
    {
        private const int SymbolCapacity = 1000; // characters in one symbol

        private string rawData = "";

        public int Compression { get; set; }

        public bool Encryption { get; set; }

        public BCE_AztecParams AztecParams { get; set; }

        public string Tag { get; set; }

        /// <summary>Number, from 1, of the barcode that SavePng writes; 0 while there is none.</summary>
        public int ActiveBarcode { get; set; }

        public int NumberOfBarcodes
        {
            get { return (rawData.Length + SymbolCapacity - 1) / SymbolCapacity; }
        }

        public string RawData
        {
            get { return rawData; }
            set
            {
                rawData = value ?? "";
                ActiveBarcode = NumberOfBarcodes > 0 ? 1 : 0;
            }
        }

        public void Clear()
        {
            RawData = "";
        }

        public void SavePng(string path)
        {
            if (ActiveBarcode < 1 || ActiveBarcode > NumberOfBarcodes)
                throw new EZConfigException("No barcode " + ActiveBarcode, 1);
            int start = (ActiveBarcode - 1) * SymbolCapacity;
            string symbolData = rawData.Substring(start, Math.Min(SymbolCapacity, rawData.Length - start));
            using (var image = new BarcodeWriter { Format = BarcodeFormat.AZTEC }.Write(symbolData))
                image.Save(path, ImageFormat.Png);
        }
    }

    /// <summary>The four Aztec settings, kept as given; the stand-in does not interpret them.</summary>
    public class BCE_AztecParams
    {
        private readonly int[] values;

        public BCE_AztecParams(int value1, int value2, int value3, int value4)
        {
            values = new[] { value1, value2, value3, value4 };
        }
    }

    public class EZConfigException : Exception
    {
        public EZConfigException(string message, int errNum) : base(message)
        {
            ErrNum = errNum;
        }

        public int ErrNum { get; private set; }
    }
}
