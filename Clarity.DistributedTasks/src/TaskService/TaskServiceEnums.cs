namespace Clarity.DistributedTasks.TaskService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://services.example/TaskService")]
    public enum FileUploadDestination
    {

        Artifacts,

        Backups,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://services.example/TaskService")]
    public enum TaskErrorType
    {

        Revit,

        System,
    }
}
