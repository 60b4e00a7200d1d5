// SQL Server stand-in for CaldaLia: query notifications (Service Broker as SqlDependency uses it).
record Subscription(string Id, string Options);

static class Broker
{
    public static bool Handle(Session session, string sql, List<Parameter> parameters, TdsWriter w) => false;
    public static void Subscribe(Subscription subscription, string sql) { }
    public static void Cancel(Session session) { }
}
