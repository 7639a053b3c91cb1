/*
 * Keeps two static, process-wide key/value stores read from XML appSettings sections: one from an
 * assembly configuration file chosen by SetFile, and one from a user file chosen by SetUserFile.
 * Each store and its XmlDocument are loaded lazily on the first read and cached until SetFile, or
 * SetUserFile with reset, clears them. The update methods change only the in-memory dictionaries.
 * SaveFile and SaveUserFile copy those values back into the cached XML and write it to disk.
 * Reflection-based helpers map repeated XML elements to and from lists of objects, storing each
 * public property as an attribute.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Configuration;
using System.Linq;
using System.Globalization;

namespace Cohort
{
    /// <summary>
    /// Reads and writes the appSettings values of an assembly configuration file and of a
    /// user specific configuration file. The calling app sets the config file first (using SetFile()),
    /// which resets the loaded values and maps to the new configuration file.
    /// </summary>
    public class DllConfig
    {
        /// <summary>
        /// configFile holds the rooted path resolved by SetFile. userConfigFile holds the user path
        /// exactly as given to SetUserFile, and that file need not exist yet.
        /// </summary>
        static string configFile, userConfigFile;
        /// <summary>
        /// Captured once in SetUserFile, and readUserData uses it rather than checking the disk
        /// again. A file later created by SaveUserFile is therefore still treated as absent until
        /// SetUserFile is called again.
        /// </summary>
        static bool userFileExists = false;
        /// <summary>
        /// Null means the file has not been loaded yet. The getters call readData on first use, and
        /// SetFile resets this to null to force a reload from the new file.
        /// </summary>
        static Dictionary<string, string> values = null;
        /// <summary>
        /// Unlike values, this is null only until the first user read or an explicit reset.
        /// SetUserFile without reset keeps it, so entries from a previous user file carry over and
        /// are merged with the next file's entries.
        /// </summary>
        static Dictionary<string, string> userValues = null;
        /// <summary>
        /// xml and userXml are the parsed documents that SaveFile and SaveUserFile modify and
        /// write, so content of the files that this class does not touch survives a save.
        /// </summary>
        static XmlDocument xml = null;
        static XmlDocument userXml = null;
        /// <summary>
        /// Return all user values in a dictionary
        /// </summary>
        /// <returns></returns>
        public static IDictionary<string,string> GetUserValues()
        {
            // Returns a copy, so callers cannot change the cached user values. userValues must
            // already be loaded by a user getter or UpdateUserValue, because copying a null
            // dictionary throws ArgumentNullException.
            return new Dictionary<string, string>(userValues);
        }
        /// <summary>
        /// This is the name of the config file backing this assembly
        /// </summary>
        public static string FileName
        {
            get { return configFile; }
        }
        public static bool HasUserValues
        {
            // True once user values are loaded or created in memory; it does not mean the user
            // file exists on disk.
            get { return userValues != null; }
        }
        public static bool FileInitialized
        {
            // Looks only at the user file path; the assembly configuration file set by SetFile is
            // not considered.
            get { return !String.IsNullOrEmpty(userConfigFile); }
        }
        public static void SetFile(string strFilename)
        {
            string dn = null;
            // A rooted path is used as given. A relative name such as "App.config" is resolved
            // against the directory of the executing assembly, not the current working directory.
            if (Path.IsPathRooted(strFilename))
            {
                dn = strFilename;
            }
            else
            {
                dn = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strFilename);
            }
            // The file must exist now. If it does not, the previous file and cached values stay in
            // place because the assignments below are skipped.
            if (!File.Exists(dn))
            {
                throw (new System.IO.FileNotFoundException("Configuration file " + dn + " does not exist."));
            }
            configFile = dn;
            // Clearing both caches makes the next getter reread the new file, and any UpdateValue
            // changes that were not saved are dropped.
            values = null;
            xml = null;
        }

        public static void SetUserFile(string strFilename, bool resetUserValues = false)
        {
            // A missing user file is allowed; readUserData then starts from an empty skeleton
            // document.
            userFileExists = File.Exists(strFilename);
            userConfigFile = strFilename;
            // Without the reset, already loaded user values stay and are combined with the new
            // file's values on the next load.
            if (resetUserValues)
            {
                userValues = null;
                userXml = null;
            }
        }

        /// <summary>
        /// Builds the values dictionary from every add element under /configuration/appSettings.
        /// Each element needs both a key and a value attribute, and a key repeated in the file
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private static void readData()
        {
            if (configFile == null)
            {
                throw (new Exception("The Configuration File is not set. Please set it before calling this..."));

            }
            xml = new XmlDocument();
            xml.Load(configFile);
            XmlNodeList nodes = xml.SelectNodes("/configuration/appSettings/add");
            values = new Dictionary<string, string>();
            foreach (XmlNode node in nodes)
            {
                XmlAttribute keyAttribute = node.Attributes["key"];
                XmlAttribute valueAttribute = node.Attributes["value"];
                values.Add(keyAttribute.InnerText, valueAttribute.InnerText);
            }
        }

        /// <summary>
        /// Always replaces userXml with a fresh document but keeps an existing userValues
        /// dictionary. The indexer assignment lets file entries overwrite in-memory entries with
        /// the same key, and a key repeated in the file keeps its last value.
        /// </summary>
        private static void readUserData()
        {
            if (userConfigFile == null)
            {
                throw (new Exception("The Configuration File is not set. Please set it before calling this..."));
            }

            userXml = new XmlDocument();
            if (userValues == null)
            {
                userValues = new Dictionary<string, string>();
            }

            if (userFileExists)
            {
                userXml.Load(userConfigFile);

                XmlNodeList nodes = userXml.SelectNodes("/configuration/appSettings/add");
                foreach (XmlNode node in nodes)
                {
                    XmlAttribute keyAttribute = node.Attributes["key"];
                    XmlAttribute valueAttribute = node.Attributes["value"];
                    userValues[keyAttribute.InnerText] = valueAttribute.InnerText;
                }
            }
            else
            {
                // With no file, the document gets an empty configuration/appSettings root, so
                // SaveUserFile and SetUserConfigObjects have somewhere to add elements.
                initializeUserXml();
            }
        }

        /// <summary>
        /// Returns the value of the supplied key, empty string if not found
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            // Loads the file on the first read; this throws if SetFile has not been called.
            if (values == null)
            {
                readData();
            }

            if (values.ContainsKey(key))
            {
                return values[key];
            }

            // A missing key and a key stored with an empty value both return an empty string, so
            // callers cannot tell them apart here.
            return string.Empty;
        }

        /// <summary>
        /// Returns the value of the supplied key, or default string if not found
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetValue(string key, string defaultValue)
        {
            // Works like the single-argument overload, except that a missing key yields
            // defaultValue. A key present with an empty value still returns the empty string.
            if (values == null)
            {
                readData();
            }

            if (values.ContainsKey(key))
            {
                return values[key];
            }

            return defaultValue;
        }
        /// <summary>
        /// Read value and convert it to a boolean
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool GetValueBool(string key)
        {
            string val = GetValue(key);
            val = val.ToUpper();
            // Matches TRUE or YES in any case. For example "yes" gives true, while "1", "on" or a
            // missing key gives false.
            bool boolVal = (val == "TRUE" || val == "YES");
            return boolVal;
        }

        /// <summary>
        /// read and convert to native type - Int
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int GetValueInt(string key, int defaultValue)
        {
            string val = GetValue(key);

            // Only a missing or empty value takes the default. Any other text goes to
            // Convert.ToInt32, which uses the current culture and throws FormatException for
            // non-numeric text such as "abc".
            if (string.IsNullOrEmpty(val))
            {
                return defaultValue;
            }

            return Convert.ToInt32(val);
        }

        /// <summary>
        /// read and convert to native type - Double
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static double GetValueDouble(string key, double defaultValue)
        {
            string val = GetValue(key);

            if (string.IsNullOrEmpty(val))
            {
                return defaultValue;
            }
            double dval = -1.0d;

            // Parsed with the invariant culture, so "2.5" reads as 2.5 on any machine locale.
            // Unparsable text falls back to defaultValue rather than throwing.
            if (double.TryParse(val, NumberStyles.Any, CultureInfo.InvariantCulture, out dval))
            {
                return dval;
            }

            return defaultValue;
        }

        /// <summary>
        /// read .config value and convert it to a boolean.
        /// Return default value if not found
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool GetValueBool(string key, bool defaultValue)
        {
            string val = GetValue(key);

            // Unlike the one-argument overload, a missing or empty value yields defaultValue. Any
            // other text is true only for TRUE or YES.
            if (string.IsNullOrEmpty(val))
            {
                return defaultValue;
            }

            val = val.ToUpper();
            bool boolVal = (val == "TRUE" || val == "YES");
            return boolVal;

        }

        /// <summary>
        /// read .datafile value; return default value if not found
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetUserValue(string key, string defaultValue)
        {
            // Loads the user file on the first read; this throws if SetUserFile has not been
            // called.
            if (userValues == null)
            {
                readUserData();
            }
            if (userValues.ContainsKey(key))
            {
                return userValues[key];
            }

            return defaultValue;
        }

        /// <summary>
        /// if found remove from the user config array and XML
        /// </summary>
        /// <param name="key"></param>
        public static void RemoveUserValue(string key)
        {
            // When nothing is loaded yet there is nothing to remove, and the user file is not read
            // for this.
            if (userValues == null)
            {
                return;
            }
            if (userValues.ContainsKey(key))
            {
                userValues.Remove(key);
            }

            // The XML node must be removed too, because SaveUserFile only adds or updates add
            // elements from userValues and would otherwise leave the old element in the saved
            // file. The change reaches disk only on the next SaveUserFile.
            if (userXml != null)
            {
                XmlNode node = findSetting(userXml, key);
                if (node != null)
                {
                    node.ParentNode.RemoveChild(node);
                }
            }
        }

        /// <summary>
        /// read user (.datafile) value in double format, non-culture sentitive
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static double GetUserValueDouble(string key, double defaultValue)
        {
            if (userValues == null)
            {
                readUserData();
            }
            if (userValues.ContainsKey(key))
            {
                double doubVal = -1.0;
                // The invariant culture matches the format written by UpdateUserValue(string,
                // double), so values round-trip across locales. A value that is present but
                // unparsable returns defaultValue.
                if (double.TryParse(userValues[key], NumberStyles.Any, CultureInfo.InvariantCulture, out doubVal))
                {
                    return doubVal;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// read user (.datafile) value in integer format
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int GetUserValueInt(string key, int defaultValue)
        {
            if (userValues == null)
            {
                readUserData();
            }
            if (userValues.ContainsKey(key))
            {
                int intVal = -1;
                // NumberStyles.Any also accepts invariant group separators, so "1,000" reads as
                // 1000. Unparsable text returns defaultValue.
                if (Int32.TryParse(userValues[key], NumberStyles.Any, CultureInfo.InvariantCulture, out intVal))
                {
                    return intVal;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// read user DateTime value. Values are stored as "3:00 PM" or "13:00" style strings.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static DateTime GetUserValueTime(string key, DateTime defaultValue)
        {
            if (userValues == null)
            {
                readUserData();
            }
            if (userValues.ContainsKey(key))
            {
                DateTime doubVal = DateTime.MinValue;
                // A time-only string such as "13:00" is combined with today's date and treated as
                // local time. Unparsable text returns defaultValue.
                if(DateTime.TryParse(userValues[key],
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeLocal, out doubVal))
                {
                    return doubVal;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Read user boolean value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool GetUserValueBool(string key, bool defaultValue)
        {
            if (userValues == null)
            {
                readUserData();
            }

            if (userValues.ContainsKey(key))
            {
                bool blnVal = false;
                // Boolean.TryParse accepts "true" or "false" in any case. Other text such as "yes"
                // or "1" falls through to defaultValue, unlike GetValueBool, which accepts YES.
                if (Boolean.TryParse(userValues[key], out blnVal))
                {
                    return blnVal;
                }
                else if (userValues[key].ToUpper() == "TRUE")
                {
                    return true;
                }
                else if (userValues[key].ToUpper() == "FALSE")
                {
                    return false;
                }
            }

            return (defaultValue);
        }

        /// <summary>
        /// read .datafile string and convert to a list(based on comma delimited string)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string[] GetUserList(string key, string defaultValue)
        {
            if (userValues == null)
            {
                readUserData();
            }
            try
            {
                // The default string is split the same way as a stored value, so a default of
                // "a,b" yields two entries. A null default with a missing key yields null.
                string str = defaultValue;
                if (userValues.ContainsKey(key))
                {
                    str = userValues[key];
                }
                if (str == null)
                {
                    return null;
                }
                // Entries are not trimmed: "a, b" gives "a" and " b", and an empty string gives
                // one empty entry.
                string[] tarray = str.Split(',');
                return tarray;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Update a value in the saved collection.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void UpdateValue(string key, string value)
        {
            // values must already be loaded by a getter or by GetConfigObjects; this method does
            // not read the file itself.
            if (values == null)
            {
                throw new Exception("Please initialize first!");
            }
            if (values.ContainsKey(key))
            {
                // Only the dictionary changes. SaveFile later writes just the keys that already
                // have an add element in the file, so a key added here is not saved.
                values[key] = value;
            }
            else
            {
                values.Add(key, value);
            }
        }

        /// <summary>
        /// Update the usersetting collection. Call SaveUserFile() to save the data.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void UpdateUserValue(string key, string value)
        {
            // Loading first keeps the values from the user file when the first call is an update.
            // New keys get their elements later, when SaveUserFile creates them.
            if (userValues == null)
            {
                readUserData();
            }

            if (userValues.ContainsKey(key))
            {
                userValues[key] = value;
            }
            else
            {
                userValues.Add(key, value);
            }
        }

        public static void UpdateUserValue(string key, double value)
        {
            // Uses invariant formatting so that GetUserValueDouble can read the value back on any
            // locale.
            string val = value.ToString(CultureInfo.InvariantCulture);
            UpdateUserValue(key, val);
        }

        public static void UpdateUserValue(string key, bool value)
        {
            // Produces "True" or "False", which Boolean.TryParse in GetUserValueBool reads back.
            string val = value.ToString(CultureInfo.InvariantCulture);
            UpdateUserValue(key, val);
        }
        public static void UpdateUserValue(string key, DateTime dt)
        {
            // Stores only the time of day, in the current culture's long time pattern, and drops
            // the date part. GetUserValueTime returns that time on the current date.
            string val = dt.ToLongTimeString();
            UpdateUserValue(key, val);
        }

        /// <summary>
        /// Write the data back to the file. No data is lost this way in the config file.
        /// Only the values are changed
        /// </summary>
        public static void SaveFile()
        {
            if (values == null)
            {
                throw new Exception("Please initialize first!");
            }


            // Keys with no matching add element in the loaded document are skipped rather than
            // added.
            foreach (KeyValuePair<string, string> kv in values)
            {
                XmlNode node = findSetting(xml, kv.Key);
                if (node != null)
                {
                    node.Attributes["value"].InnerText = kv.Value;
                }
            }

            // Saves the whole cached document, so comments and other sections that readData loaded
            // are written back unchanged.
            xml.Save(configFile);
        }

        /// <summary>
        /// Writes out the contents of the User Config Object - an array of key/values pairs that
        /// appear as user settings when you add user settings to a config file.
        /// </summary>
        public static void SaveUserFile()
        {
            if (userValues == null)
            {
                throw new Exception("Please initialize first! UserValues is null!");
            }

            if (userConfigFile == null)
            {
                throw new Exception("Please initialize first - User Config file path not set!");
            }

            XmlElement appSettings = null;
            // When no user document is cached, an empty skeleton is built, so the save writes a
            // new file from the dictionary alone.
            if (userXml == null)
            {
                userXml = new XmlDocument();
                initializeUserXml(); // sets up cofiguration and appSettings root nodes
            }

            // Assumes the document contains /configuration/appSettings, which both the skeleton
            // and a typical user file provide.
            appSettings = userXml.SelectSingleNode("/configuration/appSettings") as XmlElement;

            // Each entry updates its existing add element or gets a new one, so the file ends up
            // with one element per key.
            foreach (KeyValuePair<string, string> kv in userValues)
            {
                XmlElement node = getOrCreateSetting(userXml, appSettings, kv.Key);
                node.Attributes["value"].Value = kv.Value;
            }


            // Creates a missing parent directory so that a first save to a new path succeeds. A
            // bare file name has no directory part and skips this step.
            string tpath = Path.GetDirectoryName(userConfigFile);
            if (!string.IsNullOrEmpty(tpath) && !Directory.Exists(tpath))
            {
                Directory.CreateDirectory(tpath);
            }

            userXml.Save(userConfigFile);
        }

        /// <summary>
        /// Scans the add elements in order and returns the first whose key attribute equals key
        /// exactly, comparing case-sensitively. Elements without a key attribute are ignored.
        /// </summary>
        static XmlNode findSetting(XmlDocument doc, string key)
        {
            foreach (XmlNode node in doc.SelectNodes("/configuration/appSettings/add"))
            {
                XmlAttribute keyAttribute = node.Attributes["key"];
                if (keyAttribute != null && keyAttribute.Value == key)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// New elements are created from userXml, not from doc, so this is only used with the user
        /// document. A new element gets an empty value attribute for the caller to fill in.
        /// </summary>
        static XmlElement getOrCreateSetting(XmlDocument doc, XmlElement appSettings, string key)
        {

            XmlElement node = findSetting(doc, key) as XmlElement;
            if (node == null)
            {
                node = userXml.CreateElement("add");
                appSettings.AppendChild(node);

                XmlAttribute xatt = userXml.CreateAttribute("key");
                xatt.InnerText = key;
                node.Attributes.Append(xatt);

                XmlAttribute val = userXml.CreateAttribute("value");
                node.Attributes.Append(val);
            }
            return node;
        }

        /// <summary>
        /// Set a collection of configuration objects matching keyname. This walks the
        /// objects for all public PROPERTIES and saves these values as
        /// attributes/values. The User Config File must be set already!
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyname"></param>
        /// <param name="objects"></param>
        public static void SetUserConfigObjects<T>(string keyname, IEnumerable<T> objects)
        {
            // Requires a user path, then loads the user document on first use so its existing
            // content is kept.
            if (userConfigFile == null)
            {
                throw new Exception("Please initialize first - User Config file path not set!");
            }

            if (userXml == null)
            {
                readUserData();
            }

            XmlNode root = userXml.SelectSingleNode("/configuration/appSettings");
            if (root == null)
            {
                throw (new XmlException("Missing the /configuration/appSettings node!"));
            }

            // Delete any matching keys
            XmlNodeList keys = userXml.SelectNodes("/configuration/appSettings/" + keyname);
            // Every existing element named keyname under appSettings is removed first, so each
            // call replaces the whole collection rather than appending to it. keyname is used both
            // in the XPath and as the element name, so it must be a valid XML name.
            if (keys != null && keys.Count > 0)
            {
                foreach (XmlNode node1 in keys)
                {
                    node1.ParentNode.RemoveChild(node1);
                }
            }

            // Only public properties are written. Public fields are not, although
            // GetUserConfigObjects also fills fields.
            PropertyInfo[] props = typeof(T).GetProperties();

            foreach (T obj in objects)
            {
                XmlElement node = userXml.CreateElement(keyname);

                // The element is added under appSettings at once, but the document changes only in
                // memory until SaveUserFile writes it.
                root.AppendChild(node);

                foreach (PropertyInfo prop in props)
                {
                    XmlAttribute att = userXml.CreateAttribute(prop.Name);
                    object val = prop.GetValue(obj, null);
                    // Arrays and enumerable generic types are flattened by joining their items'
                    // ToString values with "!!!". For example, a List<string> of "a" and "b"
                    // becomes "a!!!b", which GetUserConfigObjects splits back into a list. A
                    // generic type that is not enumerable, such as a nullable int, falls through
                    // to ToString.
                    if (prop.PropertyType.IsArray || prop.PropertyType.GetGenericArguments().Length != 0)
                    {
                        if (val is System.Collections.IEnumerable)
                        {
                            System.Collections.IEnumerable objs = val as System.Collections.IEnumerable;
                            List<string> strVals = new List<string>();
                            foreach (object obj1 in objs)
                            {
                                strVals.Add(obj1.ToString());
                            }
                            val = string.Join("!!!", strVals);
                        }
                    }
                    att.Value = val != null ? val.ToString() : null;
                    node.Attributes.Append(att);
                }
            }
        }

        /// <summary>
        /// Retrieve a collection of configuration objects from the User Config File.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyName"></param>
        /// <param name="throwOnMissing"></param>
        /// <returns></returns>
        public static List<T> GetUserConfigObjects<T>(string keyName, bool throwOnMissing)
        {
            // Requires a user path; the user document is read on first use.
            if (userConfigFile == null)
            {
                throw new Exception("Please initialize first - User Config file path not set!");
            }

            if (userXml == null)
            {
                readUserData();
            }

            FieldInfo[] finfo = typeof(T).GetFields();
            PropertyInfo[] pinfo = typeof(T).GetProperties();

            // Element names must match exactly in the XPath, while attributes are matched to
            // members by name regardless of case.
            XmlNodeList nodes = userXml.SelectNodes("/configuration/appSettings/" + keyName);
            if (nodes == null)
            {
                if (throwOnMissing)
                {
                    throw new Exception("Configuration Information for " + keyName + " not found!");
                }
                else
                {
                    return null;
                }
            }

            List<T> ret = new List<T>();
            for (int i = 0; i < nodes.Count; i++)
            {
                // T needs a public parameterless constructor. Each matching element produces one
                // object, in document order.
                object obj = Activator.CreateInstance(typeof(T));
                T a = (T)obj;
                ret.Add(a);

                foreach (XmlAttribute att in nodes[i].Attributes)
                {
                    foreach (FieldInfo fld in finfo)
                    {
                        if (fld.Name.ToUpper() == att.Name.ToUpper())
                        {
                            // Fields receive the raw attribute text, so only string fields can be
                            // filled; a field of another type makes SetValue throw.
                            fld.SetValue(obj, att.InnerText);
                        }
                    }
                    foreach (PropertyInfo prop in pinfo)
                    {
                        if (prop.Name.ToUpper() == att.Name.ToUpper())
                        {
                            if (prop.PropertyType == typeof(string))
                            {
                                prop.SetValue(obj, att.InnerText, null);
                            }
                            // Numeric text that fails to parse leaves the property at its
                            // constructor value instead of throwing. Parsing here uses the current
                            // culture.
                            if (prop.PropertyType == typeof(int))
                            {
                                int val = -1;
                                if (Int32.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(double))
                            {
                                double val = -1;
                                if (Double.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(float))
                            {
                                float val = -1;
                                if (float.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(bool))
                            {
                                string att1 = att.InnerText.ToUpper();
                                // Both comparisons test for TRUE, so only "true" in any case sets
                                // true. Anything else, including "yes", sets false.
                                bool val = (att1 == "TRUE" || att1 == (true.ToString().ToUpper()));
                                prop.SetValue(obj, val, null);
                            }
                            // Splitting on "!!!" with empty entries removed reverses the join done
                            // by SetUserConfigObjects. An empty attribute leaves the property
                            // unchanged, and property types not handled above are ignored.
                            if (prop.PropertyType == typeof(List<string>))
                            {
                                string val = att.InnerText;

                                if (!string.IsNullOrEmpty(val))
                                {

                                    string[] vals = val.Split(new string[] { "!!!" }, StringSplitOptions.RemoveEmptyEntries);
                                    prop.SetValue(obj, vals.ToList<string>(), null);
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses the same attribute-to-member mapping as GetUserConfigObjects, but reads from the
        /// assembly configuration document, in the section named by appSettingsName. It adds enum
        /// support and has no List&lt;string&gt; case.
        /// </summary>
        public static List<T> GetConfigObjects<T>(string keyName, string appSettingsName = "appSettings")
        {
            // Loads the main file on first use, which also fills values.
            if (xml == null)
            {
                readData();
            }

            FieldInfo[] finfo = typeof(T).GetFields();
            PropertyInfo[] pinfo = typeof(T).GetProperties();

            string appSettingsNode = String.Format("/configuration/{0}/", appSettingsName);
            XmlNode configurationNode = xml.SelectSingleNode("configuration");
            if (configurationNode == null)
            {
                throw new Exception("Configuration Information for " + keyName + " not found!");
            }

            //if not found assume appSettings
            if (configurationNode.SelectSingleNode(appSettingsName) == null)
            {
                // A section name missing from the file falls back to appSettings without an error,
                // so a misspelled appSettingsName reads the default section.
                appSettingsNode = String.Format("/configuration/{0}/", "appSettings");
            }

            XmlNodeList nodes = xml.SelectNodes(appSettingsNode + keyName);
            if (nodes == null)
            {
                throw new Exception("Configuration Information for " + keyName + " not found!");
            }

            List<T> ret = new List<T>();
            for (int i = 0; i < nodes.Count; i++)
            {
                object obj = Activator.CreateInstance(typeof(T));
                T a = (T)obj;
                ret.Add(a);

                foreach (XmlAttribute att in nodes[i].Attributes)
                {
                    foreach (FieldInfo fld in finfo)
                    {
                        if (fld.Name.ToUpper() == att.Name.ToUpper())
                        {
                            fld.SetValue(obj, att.InnerText);
                        }
                    }
                    foreach (PropertyInfo prop in pinfo)
                    {
                        if (prop.Name.ToUpper() == att.Name.ToUpper())
                        {
                            if (prop.PropertyType == typeof(string))
                            {
                                prop.SetValue(obj, att.InnerText, null);
                            }
                            if (prop.PropertyType == typeof(int))
                            {
                                int val = -1;
                                if (Int32.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(double))
                            {
                                double val = -1;
                                if (Double.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(float))
                            {
                                float val = -1;
                                if (float.TryParse(att.InnerText, out val))
                                {
                                    prop.SetValue(obj, val, null);
                                }
                            }

                            if (prop.PropertyType == typeof(bool))
                            {
                                string att1 = att.InnerText.ToUpper();
                                bool val = (att1 == "TRUE" || att1 == (true.ToString().ToUpper()));
                                prop.SetValue(obj, val, null);
                            }
                            if(prop.PropertyType.IsEnum)
                            {
                                string val = att.InnerText; 
                                // Enum names match regardless of case. An unknown name makes
                                // Enum.Parse throw ArgumentException, which fails the whole call.
                                object oEnumVal = Enum.Parse(prop.PropertyType, val, true);
                                prop.SetValue(obj, oEnumVal, null);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Creates the configuration and appSettings root nodes of the user configuration XML
        /// </summary>
        private static void initializeUserXml()
        {
            // Both callers pass a freshly created document. A document that already had a root
            // element could not take a second root, and AppendChild would throw.
            if (userXml == null)
            {
                userXml = new XmlDocument();
            }
            XmlElement root = userXml.CreateElement("configuration");
            userXml.AppendChild(root);
            XmlElement appSettings = userXml.CreateElement("appSettings");
            root.AppendChild(appSettings);
        }
    }
}
