#pragma warning disable 1591

namespace Clarity.DistributedTasks.DataSheetService {
    using System.Data;
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class DatasheetServicesSoapClient : System.ServiceModel.ClientBase<DatasheetServicesSoap>, DatasheetServicesSoap {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasheetServicesSoapClient"/> class.
        /// </summary>
        public DatasheetServicesSoapClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasheetServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public DatasheetServicesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasheetServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DatasheetServicesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasheetServicesSoapClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DatasheetServicesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DatasheetServicesSoapClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DatasheetServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Retrieves all the sheet names that match the provided category, template, and project combination.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="category">the data sheet category</param>
        /// <param name="template">the data sheet template</param>
        /// <param name="projectId">Clarity Central ProjectId (empty if not part of a project)</param>
        public string[] GetDataSheetItems(string serviceToken, string category, string template, string projectId) {
            return base.Channel.GetDataSheetItems(serviceToken, category, template, projectId);
        }
        
        /// <summary>
        /// Gets all the tables that are part of the DataSheet.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="category">the data sheet category</param>
        /// <param name="template">the data sheet template</param>
        /// <param name="projectId">Clarity Central ProjectId (empty if not part of a project)</param>
        public DataSet GetDataSheetTables(string serviceToken, string category, string template, string projectId) {
            return base.Channel.GetDataSheetTables(serviceToken, category, template, projectId);
        }
        
        /// <summary>
        /// Gets the printable html for a given data set denoted by the input parameters.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="category">the data sheet category</param>
        /// <param name="template">the data sheet template</param>
        /// <param name="projectId">Clarity Central ProjectId (empty if not part of a project)</param>
        /// <param name="uniqueId">The unique id.</param>
        public string GetDataSheetPrintable(string serviceToken, string category, string template, string projectId, string uniqueId) {
            return base.Channel.GetDataSheetPrintable(serviceToken, category, template, projectId, uniqueId);
        }
        
        /// <summary>
        /// Retrieves the names of all the spreadsheet templates saved in a Clarity Central database.
        /// </summary>
        /// <param name="serviceToken">Token for authentication</param>
        /// <param name="category">the data sheet category</param>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>Template Names</returns>
        public string[] GetDataSheetTemplates(string serviceToken, string category, string projectId) {
            return base.Channel.GetDataSheetTemplates(serviceToken, category, projectId);
        }
    }
}
#pragma warning restore 1591
