namespace CentralServer
{
    public static class AdminRoutes
    {
        public static void Register( SoapDispatcher soap, RestRouter rest, ServerState state )
        {
        }
    }
}
