// SQL Server stand-in for CaldaLia: query notifications as SqlDependency uses them. It answers
// SqlDependency's broker statements (queue, service, dialog, WAITFOR(RECEIVE ...), drops), keeps each
// subscribed command's tables, and when PostgreSQL reports a change to one of them (trigger + NOTIFY)
// puts one QueryNotification message on the subscriber's queue; each subscription fires once. As SQL Server, it
// fires at once a subscription whose statement can't be notified (TOP, or a table named without its schema).
using System.Security;
using System.Text.RegularExpressions;
using Npgsql;

// A command's query-notification header: its notify id and options ("service=<queue>;...").
record Subscription(string Id, string Options)
{
    public string Queue => Regex.Match(Options, @"service=""?([^;""]*)", RegexOptions.IgnoreCase).Groups[1].Value;
    public HashSet<string> Tables = new();
    public string Kind = "type=\"change\" source=\"data\" info=\"insert\"";
}

static class Broker
{
    const string MessageType = "http://schemas.microsoft.com/SQL/Notifications/QueryNotification";
    static readonly object gate = new();
    static readonly Dictionary<string, Queue<Subscription>> queues = new(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, (Session Session, TaskCompletionSource<Subscription> Message)> receivers = new(StringComparer.OrdinalIgnoreCase);
    static readonly List<Subscription> subscriptions = new();
    static readonly HashSet<string> tables = new() { "cd_es", "clientes", "cd_accesos", "cd_controladores", "clientes_fotos", "cd_log" };
    static readonly Guid dialog = Guid.NewGuid();

    static string Name(string sql, string after) =>
        Regex.Match(sql, after + @"\s*\[([^\]]+)\]", RegexOptions.IgnoreCase).Groups[1].Value;

    // 0: not a broker statement; 1: answered into w; 2: the answer is sent later (a waiting RECEIVE).
    public static int Handle(Session session, string sql, List<Parameter> parameters, TdsWriter w, int doneToken)
    {
        if (Regex.IsMatch(sql, @"\bis_broker_enabled\b", RegexOptions.IgnoreCase))
        {
            w.Columns(new[] { ("is_broker_enabled", 'b') });
            w.Byte(0xD1); w.Value('b', true);
            w.Done(doneToken, 0x10, 0xC1, 1);
            return 1;
        }
        if (Regex.IsMatch(sql, @"^\s*CREATE\s+PROCEDURE\b", RegexOptions.IgnoreCase)) { w.Done(doneToken, 0, 0, 0); return 1; }
        if (Regex.IsMatch(sql, @"\bCREATE\s+QUEUE\b", RegexOptions.IgnoreCase))
        {
            lock (gate) queues.TryAdd(Name(sql, "CREATE QUEUE"), new Queue<Subscription>());
            foreach (var output in parameters.Where(x => x.Output)) output.Value = dialog;
            w.Done(doneToken, 0, 0, 0);
            return 1;
        }
        if (Regex.IsMatch(sql, @"\bDROP\s+QUEUE\b", RegexOptions.IgnoreCase))
        {
            string queue = Name(sql, "DROP QUEUE");
            lock (gate)
            {
                queues.Remove(queue);
                subscriptions.RemoveAll(x => string.Equals(x.Queue, queue, StringComparison.OrdinalIgnoreCase));
            }
            w.Done(doneToken, 0, 0, 0);
            return 1;
        }
        if (Regex.IsMatch(sql, @"\bWAITFOR\s*\(\s*RECEIVE\b", RegexOptions.IgnoreCase))
        {
            string queue = Name(sql, "FROM");
            int timeout = Convert.ToInt32(parameters.FirstOrDefault(x => x.Name == "@p2")?.Value ?? 0);
            Subscription message = null;
            var waiting = new TaskCompletionSource<Subscription>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (gate)
            {
                if (queues.TryGetValue(queue, out var pending) && pending.Count > 0) message = pending.Dequeue();
                else if (timeout > 0) receivers[queue] = (session, waiting);
            }
            if (message != null || timeout == 0)
            {
                Received(w, doneToken, message);
                return 1;
            }
            _ = Task.Run(async () =>
            {
                await Task.WhenAny(waiting.Task, Task.Delay(timeout));
                lock (gate) if (receivers.TryGetValue(queue, out var r) && r.Message == waiting) receivers.Remove(queue);
                waiting.TrySetResult(null);
                if (waiting.Task.IsCanceled) return;
                var answer = new TdsWriter();
                Received(answer, doneToken, waiting.Task.Result);
                session.Reply(answer, parameters, doneToken == 0xFF);
            });
            return 2;
        }
        if (Regex.IsMatch(sql, @"^\s*(END\s+CONVERSATION|BEGIN\s+TRANSACTION\s*;\s*DROP\s+SERVICE)\b", RegexOptions.IgnoreCase))
        {
            w.Done(doneToken, 0, 0, 0);
            return 1;
        }
        return 0;
    }

    static void Received(TdsWriter w, int doneToken, Subscription message)
    {
        w.Columns(new[] { ("message_type_name", 's'), ("conversation_handle", 'g'), ("message_body", 'x') });
        if (message != null)
        {
            string key = SecurityElement.Escape(SecurityElement.Escape(message.Id));
            w.Byte(0xD1);
            w.Value('s', MessageType);
            w.Value('g', dialog);
            w.Value('x', $"<qn:QueryNotification xmlns:qn=\"{MessageType}\" id=\"0\" {message.Kind} database_id=\"5\"><qn:Message>{key}</qn:Message></qn:QueryNotification>");
        }
        w.Done(doneToken, 0x10, 0xC1, message == null ? 0 : 1);
    }

    public static void Subscribe(Subscription subscription, string sql)
    {
        var t = TSql.Tokens(sql).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
        subscription.Tables.UnionWith(t.Select(x => x.ToLowerInvariant()).Where(tables.Contains));
        bool valid = !t.Any(x => x.Equals("TOP", StringComparison.OrdinalIgnoreCase)) &&
                     Enumerable.Range(0, t.Count).All(i => !tables.Contains(t[i].ToLowerInvariant()) || (i > 0 && t[i - 1] == "."));
        lock (gate)
        {
            subscriptions.Add(subscription);
            if (valid) return;
            subscription.Kind = "type=\"subscribe\" source=\"statement\" info=\"invalid\"";
            Fire(subscription);
        }
    }

    // A changed table fires, once, every subscription that reads it.
    static void Changed(string table)
    {
        lock (gate)
        {
            foreach (var subscription in subscriptions.Where(x => x.Tables.Contains(table)).ToList()) Fire(subscription);
        }
    }

    // Under the gate: the subscriber's waiting RECEIVE gets the message, else its queue keeps it.
    static void Fire(Subscription subscription)
    {
        subscriptions.Remove(subscription);
        if (receivers.Remove(subscription.Queue, out var receiver) && receiver.Message.TrySetResult(subscription)) return;
        if (queues.TryGetValue(subscription.Queue, out var pending)) pending.Enqueue(subscription);
    }

    // ATTENTION: a session's waiting RECEIVE is dropped without an answer.
    public static void Cancel(Session session)
    {
        lock (gate)
        {
            foreach (var (queue, receiver) in receivers.Where(x => x.Value.Session == session).ToList())
            {
                receivers.Remove(queue);
                receiver.Message.TrySetCanceled();
            }
        }
    }

    public static void Listen(string pg) => Task.Run(async () =>
    {
        while (true)
        {
            try
            {
                await using var connection = new NpgsqlConnection(pg);
                await connection.OpenAsync();
                connection.Notification += (_, e) => Changed(e.Payload);
                await using (var listen = new NpgsqlCommand("LISTEN sca_cambios", connection)) await listen.ExecuteNonQueryAsync();
                while (true) await connection.WaitAsync();
            }
            catch (Exception ex) when (ex is NpgsqlException or IOException)
            {
                Console.Error.WriteLine(ex.Message);
                await Task.Delay(1000);
            }
        }
    });
}
