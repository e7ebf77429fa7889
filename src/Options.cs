/*
 * Keeps the viewer's settings in a plain name=value text file beside the executable and moves them
 * to and from the static fields of OptionsValue. Constructing an Options writes a file of defaults
 * only when none exists, so it must come before ReadOptions or GetValue, which open that file and
 * fail without it. ReadOptions fills OptionsValue from every recognised line, GetValue fetches a
 * single entry, and SaveOptions rewrites the whole file from OptionsValue. The reader and writer
 * live in OptionsValue rather than in this class, so all instances share them and Close releases
 * whatever is still open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace iDBFShow
{
    /// <summary>
    /// Holds no settings itself; its only instance state is the file name, and all values go
    /// through the static OptionsValue fields.
    /// </summary>
    class Options
    {
        /// <summary>
        /// A bare name that every method joins to Application.StartupPath, so the file is always
        /// read and written in the executable's folder.
        /// </summary>
        public String fileName = "DBFView.ini";
        public Options()
        {
            String fileOptions = System.Windows.Forms.Application.StartupPath + "\\" + fileName;
            // Only a missing file is created; an existing file is left as it is even if entries
            // are absent, and ReadOptions then keeps the current OptionsValue values for those
            // entries.
            if (!System.IO.File.Exists(fileOptions))
            {
                // Encoding.Default is the system ANSI code page, and every reader and writer here
                // uses the same encoding, so the Cyrillic comment line and the values round-trip
                // unchanged.
                OptionsValue.writer = new System.IO.StreamWriter(fileOptions, false, System.Text.Encoding.Default);
                OptionsValue.writer.WriteLine("#Файл настроек для программы DBFShow");
                OptionsValue.writer.WriteLine("UsePageDefault=false");
                OptionsValue.writer.WriteLine("CodePageDefault=1251-Russian Windows");
                OptionsValue.writer.WriteLine("Width=1099");
                OptionsValue.writer.WriteLine("Height=542");
                OptionsValue.writer.WriteLine("PositionX=100");
                OptionsValue.writer.WriteLine("PositionY=100");
                OptionsValue.writer.WriteLine("Update=http");
                OptionsValue.writer.WriteLine("UpdatePath=http://updates.example/update/");
                OptionsValue.writer.WriteLine("UseProxy=no");
                OptionsValue.writer.WriteLine("AddressProxy=");
                OptionsValue.writer.WriteLine("PortProxy=");
                OptionsValue.writer.WriteLine("UseProxyLogin=");
                OptionsValue.writer.WriteLine("proxyLogin=");
                // Written empty; an empty string stays empty through XorCrypt, so ReadOptions
                // reads back an empty password.
                OptionsValue.writer.WriteLine("proxyPass=");                 
                OptionsValue.writer.WriteLine("columnsWidthType=");
                OptionsValue.writer.WriteLine("fontFamily=");
                OptionsValue.writer.WriteLine("fontSize=");
                OptionsValue.writer.WriteLine("useDefaultHeaderSize=false");
                OptionsValue.writer.WriteLine("alignNumbersRight=no");
                // Colors are stored as R,G,B,A, the order that ParseColor reads and SaveOptions
                // writes.
                OptionsValue.writer.WriteLine("colorDeletedRecords=128,128,128,255");
                OptionsValue.writer.WriteLine("CodePageHeader=866 - Russian OEM");
                OptionsValue.writer.WriteLine("colorFloat=128,128,128,255");
                OptionsValue.writer.WriteLine("colorNumeric=128,128,128,255");
                OptionsValue.writer.WriteLine("colorDouble=128,128,128,255");
                OptionsValue.writer.WriteLine("colorInteger=128,128,128,255");
                OptionsValue.writer.WriteLine("colorChar=128,128,128,255");
                OptionsValue.writer.WriteLine("colorBool=128,128,128,255");
                OptionsValue.writer.WriteLine("colorDate=128,128,128,255");
                OptionsValue.writer.WriteLine("colorDateTime=128,128,128,255");
                OptionsValue.writer.WriteLine("colorCurrency=128,128,128,255");
                OptionsValue.writer.WriteLine("colorActiveRow=255,255,255,255");
                OptionsValue.writer.Flush();
                OptionsValue.writer.Close();
                // Nulled so that SaveOptions and Close do not touch a writer already closed here.
                OptionsValue.writer = null;
            }
        }


        /// <summary>
        /// Turns the text into code page 1251 bytes, XORs each byte with key and decodes the bytes
        /// with the same code page. Applying it twice with the same key gives back the input, which
        /// is why ReadOptions and SaveOptions both call it with key 13 for proxyPass.
        /// </summary>
        private string XorCrypt(String text, Byte key, int CodePage)
        {
            byte[] bytes = System.Text.Encoding.GetEncoding(1251).GetBytes(text);
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= key;
            }
            return System.Text.Encoding.GetEncoding(1251).GetString(bytes);
        }


        /// <summary>
        /// Получить значение из параметра в файле настроек
        /// </summary>
        /// <param name="optionsName">Параметр</param>
        /// <returns>Значение параметра</returns>
        public string GetValue(string optionsName)
        {
            String line = "";
            bool fend = false;
            // A new reader is opened on every call and the scan starts at the top, so each lookup
            // costs one pass over the file.
            OptionsValue.reader = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + "\\" + fileName, System.Text.Encoding.Default);
            while (!fend)
            {
                // ReadLine gives null at the end and an empty string for a blank line; both are
                // skipped, as are lines starting with '#'.
                line = OptionsValue.reader.ReadLine();
                //Отсекаем комментарии       
                if (!String.IsNullOrEmpty(line) && line[0] != '#')
                {                        
                    //обработка реквизитов
                    //обработка Имени  
                    String name = line.Substring(0, line.IndexOf('='));  
                    // Names match exactly and case-sensitively, and the first matching line wins.
                    if (name == optionsName)
			        {
                        int start = line.IndexOf('=') + 1;
                        OptionsValue.reader.Close();
                        // Takes everything after the first '='; for "Width=1099" the '=' is at 5,
                        // so start is 6 and the length is 10-5-1=4, giving "1099". Any later '='
                        // stays in the value, and the value is not trimmed.
                        return line.Substring(start, line.Length - line.IndexOf('=') - 1);                        
                    }
                }
                // Tested after the line is handled, so the last line is still examined; an empty
                // file ends after one pass.
                if (OptionsValue.reader.EndOfStream)
                {
                    fend = true;
                }
            }        
            OptionsValue.reader.Close();
            // A name not in the file gives an empty string, the same result as a name that is
            // present with no value.
            return "";

        }

        /// <summary>
        /// Считывает файл настроек
        /// </summary>
        public void ReadOptions()
        {
            String line = "";
            bool fend = false;
            // Each recognised name overwrites its OptionsValue field and unknown names are
            // ignored; a name absent from the file leaves its field as it was, and a name that
            // appears twice takes its later value.
            OptionsValue.reader = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + "\\" + fileName, System.Text.Encoding.Default);
            while (!fend)
            {
                line = OptionsValue.reader.ReadLine();
                //Отсекаем комментарии       
                if (!String.IsNullOrEmpty(line) && line[0] != '#')
                {                        
                    //обработка реквизитов
                    //обработка Имени  
                    String name = line.Substring(0, line.IndexOf('='));
                    // Same split as GetValue; the value is untrimmed here, most settings trim it
                    // below, but the boolean and color settings use it as it is.
                    String value = line.Substring(line.IndexOf('=') + 1, line.Length - line.IndexOf('=') - 1);
                    if (name == "UsePageDefault")
			        {
                        // Only the exact text "true" turns the flag on; anything else, such as
                        // "True" or "true " with a trailing space, turns it off.
                        if (value == "true") OptionsValue.optionsUseDefaultEncoding = true;
                        else OptionsValue.optionsUseDefaultEncoding = false;
                    }
                    if (name == "useDefaultHeaderSize")
                    {
                        if (value == "true") OptionsValue.useDefaultHeaderSize = true;
                        else OptionsValue.useDefaultHeaderSize = false;
                    }
                    // Code page names are kept as whole trimmed text, e.g. "1251-Russian Windows";
                    // nothing here separates the number from the name.
                    if (name == "CodePageDefault") OptionsValue.optionsDefaultEncodingName = value.TrimStart().TrimEnd();
                    if (name == "CodePageHeader") OptionsValue.codePageHeaderName = value.TrimStart().TrimEnd();
                    if (name == "Width")
                    {
                        // Width and height stay as text and are not checked here.
                        OptionsValue.width = value.TrimStart().TrimEnd();
                    }
                    if (name == "Height")
                    {
                        OptionsValue.height = value.TrimStart().TrimEnd();
                    }
                    if (name == "PositionX")
                    {
                        OptionsValue.positionX = value.TrimStart().TrimEnd();
                    }
                    // Runs after every line, not only the PositionX line, so a negative position
                    // is reset to "0" as soon as it is read; a position that is not an integer
                    // makes Convert.ToInt32 throw and ends the read.
                    if (Convert.ToInt32(OptionsValue.positionX) < 0) OptionsValue.positionX = "0";
                    if (name == "PositionY")
                    {
                        OptionsValue.positionY = value.TrimStart().TrimEnd();
                    }
                    if (Convert.ToInt32(OptionsValue.positionY) < 0) OptionsValue.positionY = "0";

                    if (name == "Update")
                    {
                        OptionsValue.update = value.TrimStart().TrimEnd();
                    }
                    if (name == "UpdatePath")
                    {
                        OptionsValue.updatePath = value.TrimStart().TrimEnd();
                    }
                    //Настройки Proxy сервера
                    if (name == "UseProxy")
                    {
                        OptionsValue.useProxy = value.TrimStart().TrimEnd();
                    }
                    if (name == "AddressProxy")
                    {
                        OptionsValue.addressProxy = value.TrimStart().TrimEnd();
                    }
                    if (name == "PortProxy")
                    {
                        OptionsValue.portProxy = value.TrimStart().TrimEnd();
                    }
                    if (name == "UseProxyLogin")
                    {
                        OptionsValue.useProxyLogin = value.TrimStart().TrimEnd();
                    }
                    if (name == "proxyLogin")
                    {
                        OptionsValue.proxyLogin = value.TrimStart().TrimEnd();
                    }
                    if (name == "proxyPass")
                    {
                        // The file holds the password XOR-encoded; decoding it here leaves
                        // OptionsValue.proxyPass in the form that SaveOptions encodes again.
                        OptionsValue.proxyPass = XorCrypt(value.TrimStart().TrimEnd(), 13, 201);
                    }
                    if (name == "columnsWidthType")
                    {
                        OptionsValue.columnsWidthType = value.TrimStart().TrimEnd();
                    }
                    if (name == "fontFamily")
                    {
                        OptionsValue.fontFamily = value.TrimStart().TrimEnd();
                    }
                    if (name == "fontSize")
                    {
                        OptionsValue.fontSize = value.TrimStart().TrimEnd();
                    }
                    // Color lines go through ParseColor, which returns gray instead of throwing on
                    // a bad value.
                    if (name == "colorDeletedRecords") OptionsValue.colorDeletedRecords = ParseColor(value);
                    if (name == "colorFloat") OptionsValue.colorFloat = ParseColor(value);
                    if (name == "colorNumeric") OptionsValue.colorNumeric = ParseColor(value);
                    if (name == "colorDouble") OptionsValue.colorDouble = ParseColor(value);
                    if (name == "colorInteger") OptionsValue.colorInteger = ParseColor(value);
                    if (name == "colorChar") OptionsValue.colorChar = ParseColor(value);
                    if (name == "colorBool") OptionsValue.colorBool = ParseColor(value);
                    if (name == "colorDate") OptionsValue.colorDate = ParseColor(value);
                    if (name == "colorDateTime") OptionsValue.colorDateTime = ParseColor(value);
                    if (name == "colorCurrency") OptionsValue.colorCurrency = ParseColor(value);   
                    if (name == "colorActiveRow") OptionsValue.colorActiveRow = ParseColor(value);
                    if (name == "alignNumbersRight")
                    {
                        OptionsValue.alignNumbersRight = value.TrimStart().TrimEnd();
                    }
                }
                if (OptionsValue.reader.EndOfStream)
                {
                    fend = true;
                }
            }
            // Closed but left in OptionsValue.reader; SaveOptions and Close close it again if it
            // is still set.
            OptionsValue.reader.Close();
        }

        /// <summary>
        /// Преобразует в цвет из строкового
        /// </summary>
        public Color ParseColor(string value)
        {
            try
            {
                //Считываем цвет
                String[] buf = value.Split(',');                
                // The file keeps R,G,B,A while Color.FromArgb takes alpha first, so buf[3] comes
                // first: "128,128,128,255" gives opaque gray with R=G=B=128. Parts after the
                // fourth are ignored.
                return Color.FromArgb(Convert.ToByte(buf[3]), Convert.ToByte(buf[0]), Convert.ToByte(buf[1]), Convert.ToByte(buf[2]));
            }
            catch (Exception)
            {
                // Fewer than four parts, a part that is not a number, a number outside 0 to 255,
                // or a null value all end here with the named color Gray.
                return Color.FromName("Gray");
            } 
        }
        /// <summary>
        /// Сохраняет файл настроек
        /// </summary>
        public void SaveOptions()
        {
            // Any reader or writer still held in OptionsValue is closed first, so no earlier
            // stream has the file open when it is recreated below.
            if (OptionsValue.reader != null)
            {
                OptionsValue.reader.Close();
                OptionsValue.reader = null;
            }

            if (OptionsValue.writer != null)
            {
                OptionsValue.writer.Close();                             
                OptionsValue.writer = null;
            }
            //Выделяем место для записи
            String fileOptions = System.Windows.Forms.Application.StartupPath + "\\" + fileName;
            // append is false, so the old file is truncated and its content comes only from
            // OptionsValue; any entry not written below is lost.
            OptionsValue.writer = new System.IO.StreamWriter(fileOptions, false, System.Text.Encoding.Default);
            OptionsValue.writer.WriteLine("#Файл настроек для программы DBFShow");
            if (OptionsValue.optionsUseDefaultEncoding) OptionsValue.writer.WriteLine("UsePageDefault=true");
            else OptionsValue.writer.WriteLine("UsePageDefault=false");
            if (OptionsValue.useDefaultHeaderSize) OptionsValue.writer.WriteLine("useDefaultHeaderSize=true");
            else OptionsValue.writer.WriteLine("useDefaultHeaderSize=false");
            // Lines come out in a different order from the constructor's defaults, which does not
            // matter because ReadOptions and GetValue look entries up by name.
            OptionsValue.writer.WriteLine("CodePageDefault=" + OptionsValue.optionsDefaultEncodingName);
            OptionsValue.writer.WriteLine("Width=" + OptionsValue.width);
            OptionsValue.writer.WriteLine("Height=" + OptionsValue.height);
            OptionsValue.writer.WriteLine("PositionX=" + OptionsValue.positionX);
            OptionsValue.writer.WriteLine("PositionY=" + OptionsValue.positionY);
            OptionsValue.writer.WriteLine("Update=" + OptionsValue.update);
            OptionsValue.writer.WriteLine("UpdatePath=" + OptionsValue.updatePath);
            OptionsValue.writer.WriteLine("UseProxy=" + OptionsValue.useProxy);
            OptionsValue.writer.WriteLine("AddressProxy=" + OptionsValue.addressProxy);
            OptionsValue.writer.WriteLine("PortProxy=" + OptionsValue.portProxy);
            OptionsValue.writer.WriteLine("UseProxyLogin=" + OptionsValue.useProxyLogin);
            OptionsValue.writer.WriteLine("proxyLogin=" + OptionsValue.proxyLogin);
            // Encoded with the same XorCrypt call that ReadOptions uses to decode, so reading the
            // file back restores the same password.
            OptionsValue.writer.WriteLine("proxyPass=" + XorCrypt(OptionsValue.proxyPass, 13, 201));                        
            OptionsValue.writer.WriteLine("columnsWidthType=" + OptionsValue.columnsWidthType);
            OptionsValue.writer.WriteLine("fontFamily=" + OptionsValue.fontFamily);
            OptionsValue.writer.WriteLine("fontSize=" + OptionsValue.fontSize);
            OptionsValue.writer.WriteLine("alignNumbersRight=" + OptionsValue.alignNumbersRight);
            // Components are written as R,G,B,A in decimal, matching the order ParseColor reads
            // back.
            OptionsValue.writer.WriteLine("colorDeletedRecords=" + Convert.ToString(OptionsValue.colorDeletedRecords.R) + "," + Convert.ToString(OptionsValue.colorDeletedRecords.G) + "," + Convert.ToString(OptionsValue.colorDeletedRecords.B) + "," + Convert.ToString(OptionsValue.colorDeletedRecords.A));
            OptionsValue.writer.WriteLine("CodePageHeader=" + OptionsValue.codePageHeaderName);
            OptionsValue.writer.WriteLine("colorFloat=" + Convert.ToString(OptionsValue.colorFloat.R) + "," + Convert.ToString(OptionsValue.colorFloat.G) + "," + Convert.ToString(OptionsValue.colorFloat.B) + "," + Convert.ToString(OptionsValue.colorFloat.A));
            OptionsValue.writer.WriteLine("colorNumeric=" + Convert.ToString(OptionsValue.colorNumeric.R) + "," + Convert.ToString(OptionsValue.colorNumeric.G) + "," + Convert.ToString(OptionsValue.colorNumeric.B) + "," + Convert.ToString(OptionsValue.colorNumeric.A));
            OptionsValue.writer.WriteLine("colorDouble=" + Convert.ToString(OptionsValue.colorDouble.R) + "," + Convert.ToString(OptionsValue.colorDouble.G) + "," + Convert.ToString(OptionsValue.colorDouble.B) + "," + Convert.ToString(OptionsValue.colorDouble.A));
            OptionsValue.writer.WriteLine("colorInteger=" + Convert.ToString(OptionsValue.colorInteger.R) + "," + Convert.ToString(OptionsValue.colorInteger.G) + "," + Convert.ToString(OptionsValue.colorInteger.B) + "," + Convert.ToString(OptionsValue.colorInteger.A));
            OptionsValue.writer.WriteLine("colorChar=" + Convert.ToString(OptionsValue.colorChar.R) + "," + Convert.ToString(OptionsValue.colorChar.G) + "," + Convert.ToString(OptionsValue.colorChar.B) + "," + Convert.ToString(OptionsValue.colorChar.A));
            OptionsValue.writer.WriteLine("colorBool=" + Convert.ToString(OptionsValue.colorBool.R) + "," + Convert.ToString(OptionsValue.colorBool.G) + "," + Convert.ToString(OptionsValue.colorBool.B) + "," + Convert.ToString(OptionsValue.colorBool.A));
            OptionsValue.writer.WriteLine("colorDate=" + Convert.ToString(OptionsValue.colorDate.R) + "," + Convert.ToString(OptionsValue.colorDate.G) + "," + Convert.ToString(OptionsValue.colorDate.B) + "," + Convert.ToString(OptionsValue.colorDate.A));
            OptionsValue.writer.WriteLine("colorDateTime=" + Convert.ToString(OptionsValue.colorDateTime.R) + "," + Convert.ToString(OptionsValue.colorDateTime.G) + "," + Convert.ToString(OptionsValue.colorDateTime.B) + "," + Convert.ToString(OptionsValue.colorDateTime.A));
            OptionsValue.writer.WriteLine("colorCurrency=" + Convert.ToString(OptionsValue.colorCurrency.R) + "," + Convert.ToString(OptionsValue.colorCurrency.G) + "," + Convert.ToString(OptionsValue.colorCurrency.B) + "," + Convert.ToString(OptionsValue.colorCurrency.A));
            OptionsValue.writer.WriteLine("colorActiveRow=" + Convert.ToString(OptionsValue.colorActiveRow.R) + "," + Convert.ToString(OptionsValue.colorActiveRow.G) + "," + Convert.ToString(OptionsValue.colorActiveRow.B) + "," + Convert.ToString(OptionsValue.colorActiveRow.A));            
            OptionsValue.writer.Flush();
            // The writer is closed but stays in OptionsValue.writer, so a later Close or
            // SaveOptions call closes it once more.
            OptionsValue.writer.Close();			
		}  
		
		/// <summary>
		/// Closes and disposes the shared reader and writer when they are set; the fields keep
		/// their references afterwards.
		/// </summary>
		public void Close()
        {
        	if (OptionsValue.reader != null)
        	{
        		OptionsValue.reader.Close();
        		OptionsValue.reader.Dispose();
        	}
			if (OptionsValue.writer != null)
	        {
	        	OptionsValue.writer.Close();   	
	        	OptionsValue.writer.Dispose();
	        }
        }	
    }
}
