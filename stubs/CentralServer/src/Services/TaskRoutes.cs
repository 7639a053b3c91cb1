namespace CentralServer
{
    public static class TaskRoutes
    {
        public static void Register( SoapDispatcher soap, RestRouter rest, ServerState state )
        {
        }
    }
}
