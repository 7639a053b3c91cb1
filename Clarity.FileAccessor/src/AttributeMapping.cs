/*
 * Reads an attribute-mapping configuration from XML and applies it to a metadata XML document,
 * producing a flat dictionary of name/value pairs; it also fills "[Metadata:...]" placeholders in
 * template strings. AttributeMappingConfig.Read or Parse starts from defaults (one sheet maps
 * Views, several sheets map ProjectInfo). readXml then overrides those defaults from
 * GeneralBehavior and collects Attribute rules, first from the Default ProjectMapping and then
 * from the section named for the project. AttributeXMLMapper.GetEnvironmentDataFromXML chooses a
 * behaviour by counting views, copies whole parameter sets while renaming them through matching
 * rules, and then adds single values pulled by source-specific rules. ParseFromMetadata works on
 * its own metadata file, resolving each placeholder by name or by dotted path.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Map Xml setting.
    /// </summary>
    public class MapBehaviour
    {
        /// <summary>
        /// Chooses which parameter sets GetEnvironmentDataFromXML copies in full: Views copies the
        /// first view's parameters, ProjectInfo copies the project parameters, All copies both, and
        /// None copies neither and also skips the View/ProjectInfo rules, though ProjectWise,
        /// BIM360 and Office365 rules still run.
        /// </summary>
        public enum MapOptionEnum
        {
            None,
            Views,
            ProjectInfo,
            All
        }
        /// <summary>
        /// readXml sets Map to true only when the config's Map attribute equals "True" without
        /// regard to case, so "true" and "TRUE" count and "yes" does not.
        /// </summary>
        public bool Map { get; set; }
        public MapOptionEnum MapOption { get; set; }
    }

    /// <summary>
    /// Class representing one attribute mapping defintion, used to parse the PWAttributeMapping.xml
    /// </summary>
    public class ProjectAttributeMap {
        /// <summary>
        /// Source is compared upper-cased against "View", "ProjectInfo", names starting
        /// "ProjectWise", "BIM360" and "Office365". From is the parameter name looked up there, To
        /// is the key written to the result, and Condition is an optional XPath over the metadata
        /// document.
        /// </summary>
        public string Source { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Condition { get; set; }

        /// <summary>
        /// Can either be a string XML, or a file positioned XML
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public bool ConditionMet(XmlDocument doc ) {
            // A null or empty Condition means the rule always applies.
            if ( string.IsNullOrEmpty( Condition ) )
            {
                return true;
            }
            try
            {
                // The condition is any XPath over the whole document, and a single match anywhere
                // meets it; for example "/Document/Views/View[2]" is met when a second view
                // exists.
                var exists = doc.SelectSingleNode( Condition );
                if ( exists != null ) {
                    return true;
                }
                System.Diagnostics.Trace.WriteLine( "Condition was not met: " + Condition );
                return false;
            } catch ( Exception e )
            {
                // An invalid XPath throws here; it is traced and treated as not met, so a bad
                // condition disables only its own rule instead of stopping the whole mapping.
                System.Diagnostics.Trace.WriteLine( "Exception with condition definition: '" + Condition +
                    "' Exception: " + e.GetType().Name + ": " + e.Message );
                return false;
            }
        }
    }
    /// <summary>
    /// Represents the entire PWAttributeMapping.xml file, contains all the top level data
    /// and a list of ProjectAttributeMap object to describe the individual attribute mappings.
    /// </summary>
    public class AttributeMappingConfig {
        /// <summary>
        /// These keep the constructor defaults unless readXml finds a matching element under
        /// GeneralBehavior.
        /// </summary>
        public MapBehaviour SingleSheetOption { get; private set; }
        public MapBehaviour MultiSheetOption { get; private set; }
        /// <summary>
        /// When Read is given no path, it looks for a file with this name beside the executing
        /// assembly.
        /// </summary>
        public static string XMLFilename { get { return "PWAttributeMapping.xml"; } }

        /// <summary>
        /// Each rule has a distinct To, compared case-insensitively, because addMappings updates an
        /// existing rule instead of adding a second one.
        /// </summary>
        public IList<ProjectAttributeMap> AttributeMap { get; private set; }

        /// <summary>
        /// Private, so instances come only from Parse, Read or readXml; these defaults are also
        /// what callers get when the file is missing.
        /// </summary>
        private AttributeMappingConfig() {
            SingleSheetOption = new MapBehaviour() { Map = true, MapOption = MapBehaviour.MapOptionEnum.Views };
            MultiSheetOption = new MapBehaviour() { Map = true, MapOption = MapBehaviour.MapOptionEnum.ProjectInfo };
            AttributeMap = new List<ProjectAttributeMap>();
        }
        /// <summary>
        /// Encodes the string as UTF-8 and loads it as a stream. Any failure, including malformed
        /// XML or a missing required attribute, is rethrown as a SystemException that wraps the
        /// original.
        /// </summary>
        public static AttributeMappingConfig Parse(string configXMLString, string projectName = "") {
            try
            {
                XDocument doc;
                using ( MemoryStream stream = new MemoryStream( Encoding.UTF8.GetBytes( configXMLString) ) )
                {
                    doc = XDocument.Load( stream );
                }
                if ( doc == null )
                {
                    return new AttributeMappingConfig();
                }
                return readXml( projectName, doc );
            }
            catch ( Exception ex )
            {
                throw new SystemException( "Error parsing attribute mapping string", ex );
            }

        }

        /// <summary>
        /// Tries to read the XML file (with or without the specified projectName
        /// </summary>
        /// <param name="configFile"></param>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public static AttributeMappingConfig Read(string configFile = "", string projectName="") {

            string thePath = configFile;
            if ( string.IsNullOrEmpty( configFile) )
            {
                thePath = Path.Combine( System.IO.Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), XMLFilename );
            }

            // A missing file is not an error: the caller gets the defaults with no rules.
            if (!File.Exists( thePath ) ) {
                return new AttributeMappingConfig();
            }

            try {
                // Load errors and errors raised in readXml both surface as a SystemException that
                // names the path.
                using ( StreamReader readerStream = new StreamReader( thePath ) ) {

                    XDocument doc = XDocument.Load( readerStream );

                    return readXml( projectName, doc );

                }
            }
            catch ( Exception r ) {
                throw new SystemException( "Error reading PW attribute mapping file: " + thePath, r );
            }
        }

        private static AttributeMappingConfig readXml(string projectName, XDocument doc ) {
            AttributeMappingConfig config = new AttributeMappingConfig();

            // Only the first SingleSheet under any GeneralBehavior counts. A MapOption that
            // Enum.TryParse rejects leaves the default in place; the parse is case-sensitive and
            // also accepts numbers, so "1" gives Views.
            var singleSheetOption = doc.Descendants( "GeneralBehavior" ).Descendants( "SingleSheet" ).FirstOrDefault();
            if ( singleSheetOption != null ) {
                config.SingleSheetOption.Map = singleSheetOption.Attribute( "Map" ).Value.ToUpper() == bool.TrueString.ToUpper();
                MapBehaviour.MapOptionEnum mapOpt = MapBehaviour.MapOptionEnum.None;
                if ( Enum.TryParse<MapBehaviour.MapOptionEnum>( singleSheetOption.Attribute( "MapOption" ).Value, out mapOpt ) ) {
                    config.SingleSheetOption.MapOption = mapOpt;
                }
            }

            // Same rules as above; this behaviour governs documents with zero views or more than
            // one.
            var multiSheetOption = doc.Descendants( "GeneralBehavior" ).Descendants( "MultipleSheet" ).FirstOrDefault();
            if ( multiSheetOption != null ) {
                config.MultiSheetOption.Map = multiSheetOption.Attribute( "Map" ).Value.ToUpper() == bool.TrueString.ToUpper();
                MapBehaviour.MapOptionEnum mapOpt = MapBehaviour.MapOptionEnum.None;
                if ( Enum.TryParse<MapBehaviour.MapOptionEnum>( multiSheetOption.Attribute( "MapOption" ).Value, out mapOpt ) ) {
                    config.MultiSheetOption.MapOption = mapOpt;
                }
            }

            // Descendants is evaluated lazily, so each FirstOrDefault below scans the document
            // again.
            var projMapping = doc.Descendants( "ProjectMapping" );

            // Add the Default Option
            var projectMapNode = projMapping.FirstOrDefault( p => p.Attribute( "Name" ) != null && p.Attribute( "Name" ).Value.ToUpper() == "DEFAULT" );
            // Default is applied first so the project's own section, applied afterwards, can
            // override Default rules that share a To and can add rules of its own.
            if ( projectMapNode != null ) {
                addMappings( config, projectMapNode );
            }

            // With no project name, or when no section carries that name (compared
            // case-insensitively), only the Default rules apply.
            if ( !string.IsNullOrEmpty( projectName ) ) {
                // Add the node matching this project name
                var mapNodeForProject = projMapping.FirstOrDefault( p => p.Attribute( "Name" ) != null && p.Attribute( "Name" ).Value.ToUpper() == projectName.ToUpper() );
                if ( mapNodeForProject != null ) {
                    addMappings( config, mapNodeForProject );
                }
            }

            return config;
        }

        private static void addMappings(AttributeMappingConfig config, XElement projectMapNode ) {
            // Source, From and To must be present on every Attribute element; if one is missing,
            // .Value on null throws, and Read or Parse wrap the exception.
            foreach ( var attr in projectMapNode.Descendants( "Attribute" ) ) {
                string to = attr.Attribute( "To" ).Value;
                ProjectAttributeMap mapping = null;
                // Example: Default maps Title to DOC_TITLE and the project section maps Name to
                // doc_title; both hit the same rule, whose Source and From are replaced. Condition
                // is replaced only when the later element has one, so otherwise the earlier
                // condition stays.
                mapping = config.AttributeMap.FirstOrDefault(m => m.To.ToUpper() == to.ToUpper());

                if (mapping == null)
                {
                    mapping = new ProjectAttributeMap() { To = to };
                    config.AttributeMap.Add(mapping);
                }
                mapping.Source = attr.Attribute("Source").Value;
                mapping.From = attr.Attribute("From").Value;
                var extra = attr.Attribute( "Condition" );
                if ( extra != null )
                {
                    mapping.Condition = extra.Value;
                }
            }
        }

    }


    /// <summary>
    /// Static methods turn metadata XML into dictionaries. The instance method fills template
    /// placeholders, and its only shared state is the logger and the regex.
    /// </summary>
    public class AttributeXMLMapper
    {
        private static readonly ILog _Log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// Top level method to read an XML string and parse it for metadata on a project, view, sheet and other important data.
        /// 
        /// This is necessary to make the data available for ProjectWise metadata for particular files, and is used to construct the meta
        /// file so that every file has the metadata available.
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static Dictionary<String, String> GetEnvironmentDataFromXMLString( string xmlData, AttributeMappingConfig config ) {

            // Project Info
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed input, and nothing here catches it, so the exception
            // reaches the caller.
            doc.LoadXml( xmlData );

            return GetEnvironmentDataFromXML( doc, config );
        }
        /// <summary>
        /// Top level method to read an XML file and parse it for metadata on a project, view, sheet and other important data
        /// 
        /// This is necessary to make the data available for ProjectWise metadata for particular files, and is used to construct the meta
        /// file so that every file has the metadata available.
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="config"></param>
        /// <returns></returns>

        public static Dictionary<String, String> GetEnvironmentDataFromXMLFile( string xmlPath, AttributeMappingConfig config ) {

            // Project Info
            XmlDocument doc = new XmlDocument();
            doc.Load( xmlPath );

            return GetEnvironmentDataFromXML( doc, config );
        }

        /// <param name="xml"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static Dictionary<String, String> GetEnvironmentDataFromXML( XmlDocument xml, AttributeMappingConfig config ) {

            // count goes up on every assignment, including overwrites of an existing key, so the
            // final log can report more matches than transactionData.Count.
            Dictionary<String, String> transactionData = new Dictionary<string, string>();

            int count = 0;
            // check single sheet option.
            bool singlesheet = xml.SelectNodes( "/Document/Views/View" ).Count == 1;
            // Exactly one /Document/Views/View selects SingleSheetOption; zero views, or two or
            // more, select MultiSheetOption.
            MapBehaviour option = config.SingleSheetOption;
            if ( !singlesheet )
            {
                option = config.MultiSheetOption;
            }

            // Get project info for meta data 
            if ( option.MapOption == MapBehaviour.MapOptionEnum.ProjectInfo ||
                option.MapOption == MapBehaviour.MapOptionEnum.All )
            {
                // Every ProjectInfo parameter is copied. The rename lookup ignores Source, so any
                // rule whose From matches the name and whose Condition holds renames it.
                // ConditionMet re-runs its XPath for each pair it checks, and a later parameter
                // that ends up with the same key overwrites an earlier one.
                XmlNodeList metaData = xml.SelectNodes( "/Document/ProjectInfo/Parameter" );
                foreach ( XmlNode node in metaData )
                {
                    string key = node.Attributes["Name"].Value;
                    string value = node.Attributes["Value"].Value;

                    // check mapping
                    var entry = config.AttributeMap.FirstOrDefault( m => m.From.ToUpper() == key.ToUpper() && m.ConditionMet( xml ) );
                    if ( entry != null )
                    {
                        key = entry.To;
                    }

                    transactionData[key] = value;
                    ++count;
                }

                // Check if we need to add more
                if ( option.MapOption != MapBehaviour.MapOptionEnum.All )
                {
                    // In ProjectInfo-only mode, View rules still pull single parameters from the
                    // first view, writing under To and overwriting any project value with that
                    // key. Conditions are not checked for these rules.
                    var extraAttrs = config.AttributeMap.Where( a => a.Source.ToUpper() == "VIEW" );
                    if ( extraAttrs.Any() )
                    {

                        foreach ( var attr in extraAttrs )
                        {
                            // for view
                            XmlNode attrNode = xml.SelectSingleNode( "/Document/Views/View[1]/Parameter[@Name='" + attr.From + "']" );
                            {
                                if ( attrNode != null )
                                {
                                    transactionData[attr.To] = attrNode.Attributes["Value"].Value;
                                    ++count;
                                }
                                else
                                {
                                    _Log.Info( "Attribute Mapping: View parameter not found: " + attr.From );
                                }
                            }
                        }
                    }
                }
            }

            // Get first "view or sheet" for meta data
            if ( option.MapOption == MapBehaviour.MapOptionEnum.Views ||
                option.MapOption == MapBehaviour.MapOptionEnum.All )
            {
                // Only the first view's parameters are taken, however many views the document has.
                XmlNodeList viewMetaData = xml.SelectNodes( "/Document/Views/View[1]/Parameter" );
                foreach ( XmlNode node in viewMetaData )
                {
                    string key = node.Attributes["Name"].Value;
                    string value = node.Attributes["Value"].Value;

                    // check mapping
                    var entry = config.AttributeMap.FirstOrDefault( m => m.From.ToUpper() == key.ToUpper() && m.ConditionMet( xml ) );
                    if ( entry != null )
                    {
                        key = entry.To;
                    }

                    transactionData[key] = value;
                    ++count;
                }


                // Check if we need to add more
                if ( option.MapOption != MapBehaviour.MapOptionEnum.All )
                {
                    // Mirror of the block above: in Views-only mode, ProjectInfo rules each pull
                    // one named project parameter.
                    var extraAttrs = config.AttributeMap.Where( a => a.Source.ToUpper() == "PROJECTINFO" );
                    if ( extraAttrs.Any() )
                    {

                        foreach ( var attr in extraAttrs )
                        {
                            // for project info
                            XmlNode attrNode = xml.SelectSingleNode( "/Document/ProjectInfo/Parameter[@Name='" + attr.From + "']" );
                            {
                                if ( attrNode != null )
                                {
                                    transactionData[attr.To] = attrNode.Attributes["Value"].Value;
                                    ++count;
                                }
                                else
                                {
                                    _Log.Info( "Attribute Mapping: View/Sheet parameter not found: " + attr.From );
                                }
                            }
                        }
                    }
                }
            }

            // Get ProjectWise Properties
            var pwAttrs = config.AttributeMap.Where( a => a.Source.ToUpper().StartsWith( "PROJECTWISE" ) );
            // ProjectWise rules query paths under /Root, while every other source uses /Document,
            // so in one call only the rules that match the document's root element find values;
            // the rest are logged as not found.
            if ( pwAttrs.Any() ) {
                foreach ( var attr in pwAttrs ) {
                    XmlNode pwData = null;
                    // An upper-cased Source that starts with PROJECTWISE but matches none of the
                    // five cases reaches default, leaving pwData null, so it is logged twice.
                    switch ( attr.Source.ToUpper() ) {
                        case "PROJECTWISEDOCUMENT":
                            pwData = xml.SelectSingleNode( "/Root/Document_Properties/DocProp[@Name='" + attr.From + "']" );
                            break;
                        case "PROJECTWISEFOLDER":
                            pwData = xml.SelectSingleNode( "/Root/Folder_Properties/FolderProp[@Name='" + attr.From + "']" );
                            break;
                        case "PROJECTWISEPROJECT":
                            pwData = xml.SelectSingleNode( "/Root/Project_Properties/ProjProp[@Name='" + attr.From + "']" );
                            break;
                        case "PROJECTWISEENVIRONMENT":
                            pwData = xml.SelectSingleNode( "/Root/Environment_Properties/EnvProp[@Name='" + attr.From + "']" );
                            break;
                        case "PROJECTWISETRANSACTION":
                            //This is a Transaction Info node, so we need to convert it to a node that matches the format of other properties
                            pwData = xml.SelectSingleNode( "/Root/Transaction_Info" );
                            if ( pwData == null ) {
                                _Log.Info( "Attribute Mapping: ProjectWise Transaction Entry Not Found at all" );
                            }
                            else if ( pwData.Attributes[attr.From] != null ) {
                                // Wrapping the value in an element with a Value attribute lets the
                                // shared code below read it the same way as the other sources.
                                // CreateElement does not insert the element, so the document is
                                // unchanged.
                                XmlElement tempNode = xml.CreateElement( "TempTransaction" );
                                tempNode.Attributes.Append( xml.CreateAttribute( "Value" ) );
                                tempNode.Attributes["Value"].Value = pwData.Attributes[attr.From].Value;
                                pwData = tempNode;
                            }
                            else {
                                _Log.Info( "Attribute Mapping: ProjectWise Transaction Attribute Not Found: " + attr.From );
                                pwData = null;
                            }
                            break;
                        default:
                            _Log.Info( "Attribute Mapping: Unexpected Source: " + attr.Source );
                            break;
                    }

                    if ( pwData != null ) {
                        transactionData[attr.To] = pwData.Attributes["Value"].Value;
                        ++count;
                    }
                    else {
                        _Log.Info( "Attribute Mapping: ProjectWise Property Not found: " + attr.From );
                    }
                }
            }

            // Get BIM360 Properties
            var bimAttrs = config.AttributeMap.Where( a => a.Source.ToUpper() == "BIM360" );
            if ( bimAttrs.Any() ) {
                foreach ( var attr in bimAttrs ) {
                    // BIM360 and Office365 rules, like ProjectWise ones, look up one named
                    // Parameter each and do not check Condition.
                    XmlNode bimData = xml.SelectSingleNode( "/Document/BIM360Info/Parameter[@Name='" + attr.From + "']" );

                    if ( bimData != null ) {
                        transactionData[attr.To] = bimData.Attributes["Value"].Value;
                        ++count;
                    }
                    else {
                        _Log.Info( "Attribute Mapping: BIM360 Property Not found: " + attr.From );
                    }
                }
            }

            // Get Office 365 Properties
            var officeAttrs = config.AttributeMap.Where( a => a.Source.ToUpper() == "OFFICE365" );
            if ( officeAttrs.Any() ) {
                foreach ( var attr in officeAttrs ) {
                    XmlNode officeData = xml.SelectSingleNode( "/Document/Office365Info/Parameter[@Name='" + attr.From + "']" );

                    if ( officeData != null ) {
                        transactionData[attr.To] = officeData.Attributes["Value"].Value;
                        ++count;
                    }
                    else {
                        _Log.Info( "Attribute Mapping: Office365 Property Not found: " + attr.From );
                    }
                }
            }

            _Log.Info( string.Format( "Attribute Mapping: Found {0} specific matched attributes to map, and {1} total.", count, transactionData.Count ) );

            return transactionData;
        }

        /// <summary>
        /// Group 1 captures the text between "[Metadata:" and the next "]", and group 0 is the
        /// whole placeholder that gets replaced; IgnoreCase lets "[metadata:Title]" match as well.
        /// </summary>
        private static Regex _MetadataParseMatch = new Regex( @"\[Metadata:([^\]]+)\]", RegexOptions.IgnoreCase );
        /// <summary>
        /// Will Parse a string for any matched metadata options, substitute in the values that are available.
        /// 
        /// It will attempt to substitute in any matched metadata, but leave the string untouched if that match was not available.
        /// 
        /// Does not throw any exceptions outside of being passed a non xml compliant string
        /// </summary>
        /// <param name="template"></param>
        /// <param name="xmlMetadataFile"></param>
        /// <returns></returns>
        public string ParseFromMetadata( string template, string xmlMetadataFile ) {
            // The file is loaded again on every call, and load errors propagate to the caller.
            XmlDocument doc = new XmlDocument();
            doc.Load( xmlMetadataFile );

            string retVal = template;

            MatchCollection matches = _MetadataParseMatch.Matches( template );
            if ( matches.Count == 0 ) {
                _Log.Warn( "Requested to look for metadata matches to parse: " + template + " but the template was not in the proper format?" );
            }

            // String.Replace fills every copy of a placeholder at once, so a later duplicate match
            // finds nothing left to replace. Placeholders that cannot be resolved stay in the
            // result as written.
            foreach ( Match metadataMatch in matches ) {
                string metadataTokenName = metadataMatch.Groups[1].Value;
                // A dotted name is resolved as a path by lookupComplex; a plain name is resolved
                // by searching the whole document.
                if ( metadataTokenName.Contains( "." ) ) {
                    // Complex lookup
                    string lookupValue = lookupComplex( doc, metadataTokenName );
                    if ( lookupValue != null ) {
                        retVal = retVal.Replace( metadataMatch.Groups[0].Value, lookupValue );
                    }
                }
                else {
                    // Takes the first element in document order whose Name matches, so "Title" may
                    // come from ProjectInfo, a view or any other section.
                    XmlNode node = doc.SelectSingleNode( "//*[@Name='" + metadataTokenName + "']" );
                    if ( node != null ) {
                        XmlAttribute valueAttr = node.Attributes["Value"];
                        if ( valueAttr == null ) {
                            _Log.Warn( "The metadata did not have a 'Value' attribute to parse?" );
                        }
                        else {
                            retVal = retVal.Replace( metadataMatch.Groups[0].Value, valueAttr.Value );
                        }
                    }
                    else {
                        _Log.Info( "Requested to look for metadata matches for " + metadataTokenName + " but that name was not found in the metadata" );
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Example: "Document.ProjectInfo.Number" selects /Document, then its child ProjectInfo,
        /// then the first child whose Name is Number, and returns that child's Value.
        /// ParseFromMetadata does not catch the FormatException thrown for a '/'.
        /// </summary>
        private string lookupComplex( XmlDocument xml, string property ) {
            if ( property.Contains( "/" ) ) {
                throw new FormatException( "The metadata property request cannot have a '/' in it?" );
            }

            string[] toks = property.Split( new char[] { '.' } );
            XmlNode lastNode = null;
            // The first token is taken from the document root, so it must name the root element;
            // each later token is one child step. Where several elements match a step,
            // SelectSingleNode takes the first.
            for ( int i = 0; i < toks.Length - 1; ++i ) {
                if ( lastNode == null ) {
                    lastNode = xml.SelectSingleNode( "/" + toks[i] );
                }
                else {
                    lastNode = lastNode.SelectSingleNode( "./" + toks[i] );
                }
                if ( lastNode == null ) {
                    _Log.Warn( "Attempted to find complex metadata lookup for parsing, but could not find requested token: " + toks[i] + " in XML" );
                    return null;
                }
            }

            // The property contains a dot, so there are at least two tokens and the loop has set
            // lastNode by this point.
            string lastToken = toks.Last();
            var query = lastNode.SelectSingleNode( "./*[@Name='" + lastToken + "']" );
            if ( query == null ) {
                _Log.Warn( "Attempted to lookup complex metadata " + property + ", and found all EXCEPT the last piece: " + lastToken );
                return null;
            }
            var valueAttr = query.Attributes["Value"];
            if ( valueAttr == null ) {
                _Log.Warn( "The metadata xml did not contain a 'Value' attribute?" );
                return null;
            }
            return valueAttr.Value;
        }
    }
}
