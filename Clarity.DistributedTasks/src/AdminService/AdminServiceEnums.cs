namespace Clarity.DistributedTasks.AdminService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://services.example/AdminService")]
    public enum WebUserRole
    {

        Administrator,

        ProjectCoordinator,

        ChangeRequestEditor,

        WebEditor,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace = "http://services.example/AdminService")]
    public enum ProjectUserRole
    {

        Standard,

        TaskCoordinator,

        Coordinator,

        Viewer,
    }
}
