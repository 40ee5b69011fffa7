/*
 * Keeps one XML document in a static field and reads or updates values addressed by two names: an
 * element directly under the root, then a child of that element. Load must succeed before any read
 * or write, and it refuses to replace a loaded document until UnLoad clears it. Reads return false
 * instead of throwing when no document is loaded, when the first element is missing or appears
 * more than once, when the second is missing, or when the text does not parse. WriteString changes
 * the value in memory and then saves the whole document back to the path remembered by Load.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace TelroZo
{
    public static class XMLAccess
    {
        private static XElement mxml;
        private static string mstrFilePath;

        /// <summary>
        /// ファイルパスからXMLファイルをロードする
        /// </summary>
        public static string Load(string strFilePath)
        {
            // An empty return means success; any other text describes the failure.
            string strRtn = string.Empty;

            try
            {
                if(System.IO.File.Exists(strFilePath))
                {
                    if (null == mxml)
                    {
                        // If parsing throws, the field is never assigned, so the previous state
                        // stays.
                        mxml = XElement.Load(strFilePath);
                        mstrFilePath = strFilePath;  // ファイルの書き込み用にパス名は記憶しておく
                    }
                    else
                    {
                        // A document is already held; the caller must call UnLoad first.
                        strRtn = "内部異常(xml を一旦解放すること)";
                    }
                }
                else
                {
                    strRtn = "File None";
                }
            }
            catch (Exception e)
            {
                strRtn = e.Message;
            }

            return strRtn;
        }

        /// <summary>
        /// 解放
        /// </summary>
        public static void UnLoad()
        {
            // The remembered path is kept, but WriteString still fails until a new Load sets the
            // document.
            mxml = null;
        }

        /// <summary>
        /// １つのXMLデータ（整数）の読み込み
        /// </summary>
        /// <param name="strE1"></param>
        /// <param name="strE2"></param>
        /// <param name="iValue"></param>
        public static bool ReadInt(string strE1, string strE2, out int iValue)
        {
            bool bRtn = false;

            iValue = 0;

            try
            {
                if (null != mxml)
                {
                    // Single throws when the root has zero or several strE1 elements, and a
                    // missing strE2 child throws on Value; both land in the catch and return false
                    // with iValue at 0.
                    bRtn = int.TryParse((from item in mxml.Elements(strE1) select item).Single().Element(strE2).Value, out iValue);
                }
            }
            catch (Exception)
            {
            }

            return bRtn;
        }

        /// <summary>
        /// ２つのXMLデータ（整数）の読み込み
        /// </summary>
        /// <param name="strE1"></param>
        /// <param name="strE2"></param>
        /// <param name="iValue1"></param>
        /// <param name="iValue2"></param>
        public static bool ReadInt2(string strE1, string strE2, out int iValue1, out int iValue2)
        {
            bool bRtn = false;
            string[] strValue;

            iValue1 = 0;
            iValue2 = 0;

            try
            {
                if (null != mxml)
                {
                    // The text must split on commas into exactly two parts, e.g. "640,480" gives
                    // 640 and 480, while "1,2,3" returns false; int.TryParse accepts surrounding
                    // spaces, so "640, 480" also works.
                    strValue = (from item in mxml.Elements(strE1) select item).Single().Element(strE2).Value.Split(',');
                    if (2 == strValue.Length)
                    {
                        bRtn = int.TryParse(strValue[0], out iValue1);
                        if (true == bRtn)
                        {
                            // If this second parse fails, iValue1 keeps its parsed value but the
                            // method returns false.
                            bRtn = int.TryParse(strValue[1], out iValue2);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return bRtn;
        }

        /// <summary>
        /// 文字列の読み込み
        /// </summary>
        /// <param name="strE1"></param>
        /// <param name="strE2"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool ReadString(string strE1, string strE2, out string strValue)
        {
            bool bRtn = false;
            strValue = string.Empty;

            try
            {
                if (null != mxml)
                {
                    strValue = (from item in mxml.Elements(strE1) select item).Single().Element(strE2).Value;
                    // Empty element text still counts as success.
                    bRtn = true;
                }
            }
            catch (Exception)
            {
            }
            return bRtn;
        }

        /// <summary>
        /// 文字列の書き込み
        /// </summary>
        /// <param name="strE1"></param>
        /// <param name="strE2"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool WriteString(string strE1, string strE2, string strValue)
        {
            bool bRtn = false;

            try
            {
                if ( (null != mxml) && (null != mstrFilePath) )
                {
                    (from item in mxml.Elements(strE1) select item).Single().Element(strE2).Value = strValue;
                    // Saving rewrites the entire file; if Save throws, the in-memory value is
                    // already changed but the method returns false.
                    mxml.Save(mstrFilePath);
                    bRtn = true;
                }
            }
            catch(Exception)
            {
            }
            return bRtn;
        }
    }
}
