/*
 * Keeps a local SQLite cache of containers, email and document artifacts, recent lookup trees and
 * a few per-user values, storing objects as protobuf-net blobs made by a runtime-compiled type
 * model. Construction only fixes the database path. Start, reached through StartRaven or the
 * session methods, creates the folder and file if needed, builds the serializer model, opens the
 * one shared connection and creates the schema. Server change sets arrive through
 * SaveContainerChangeSet, which rewrites artifact rows and the container row in one transaction.
 * Paged reads return a container's artifacts newest first, with totals held briefly in in-memory
 * count caches. Artifacts in several containers store their ids as one space-separated string, so
 * reads by container match substrings, while container_emails supplies exact email counts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Garnero.Services.ContextStore;
using log4net;
using ValvaLin.Cache;
using ProtoBuf.Meta;

namespace ValvaLin.SqlCache
{
    /// <summary>
    /// Implements ICacheController over a single SQLite file. Callers must start it through
    /// StartRaven before using the many methods that touch _connection without calling Start
    /// themselves. Dispose releases the connection.
    /// </summary>
    internal class SqliteCacheController : ICacheController, IDisposable
    {
        /// <summary>
        /// Used for error logging; informational messages in this class go through Logging.Log
        /// directly.
        /// </summary>
        private static readonly ILog Log = Logging.Log;
        /// <summary>
        /// Opened by Start and shared by every query in the class. Methods that do not call Start
        /// assume it is already open; before the first Start it is null.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// Set by Create once the schema script has run, so later Starts skip it. ClearDatabase
        /// resets it to rebuild the dropped tables.
        /// </summary>
        public bool CreateDone;
        /// <summary>
        /// Replaced by ProtobufSetup on every Start. Serialize and Deserialize depend on it, so
        /// neither works before the first Start.
        /// </summary>
        private TypeModel _compileModel;
        /// <summary>
        /// Full path to the .sqlite file. Start may overwrite it with the default local application
        /// data path when the file cannot be created where it points.
        /// </summary>
        public string DataPath { get; private set; }
        /// <summary>
        /// Maps a container id to (UTC time counted, email count). An entry counts as fresh for 50
        /// seconds and is replaced when stale, but entries are never removed.
        /// </summary>
        private readonly ConcurrentDictionary<string, Tuple<DateTime, int>> _emailCountCache = new ConcurrentDictionary<string, Tuple<DateTime, int>>();
        /// <summary>
        /// Same shape and 50-second freshness rule as _emailCountCache, but holds document counts
        /// from GetDocContainerItemCount.
        /// </summary>
        private readonly ConcurrentDictionary<string, Tuple<DateTime, int>> _docCountCache = new ConcurrentDictionary<string, Tuple<DateTime, int>>();

        /// <summary>
        /// When online, the path is resolved from config and written back to LocalCacheLocation;
        /// offline construction reuses that saved path as is. "Not Found" selects local application
        /// data, "%appdata%" (any case) selects roaming application data, and any other value is a
        /// base folder with GarneRo\sql_cache.sqlite appended.
        /// </summary>
        public SqliteCacheController(Boolean isServerOnline = false)
        {
            if (isServerOnline)
            {
                // Compared case-sensitively with "Not Found", while the %appdata% check below
                // lowercases the value first.
                var cacheLocation = VelviZoConfig.CacheLocation;
                if (cacheLocation == "Not Found")
                {
                    DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GarneRo", "sql_cache.sqlite");
                    Logging.Log.Info(string.Format("SQLite Default Path: {0}", DataPath));
                }
                else if (cacheLocation.ToLower() == "%appdata%")
                {
                    DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarneRo", "sql_cache.sqlite");
                }
                else
                {
                    DataPath = Path.Combine(cacheLocation, "GarneRo", "sql_cache.sqlite");
                    Logging.Log.Info(string.Format("SQLite Path: {0}", DataPath));
                }

                VelviZoConfig.LocalCacheLocation = DataPath;
            }else
                DataPath = VelviZoConfig.LocalCacheLocation;


        }

        /// <summary>
        /// Brings the cache into a usable state and is safe to repeat: it creates the file only
        /// when missing, rebuilds the serializer, opens the connection only when needed, and runs
        /// the schema script only until CreateDone is set.
        /// </summary>
        private void Start()
        {
            try
            {

                // An existing file is reused as is; its tables are checked later by Create's IF
                // NOT EXISTS statements.
                if (!File.Exists(DataPath))
                {
                    var directoryName = Path.GetDirectoryName(DataPath);
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    // CreateFile writes an empty database file; Create adds the tables once the
                    // connection is open.
                    SQLiteConnection.CreateFile(DataPath);
                }
            }
            catch (Exception e)
            {
                // Any failure in the try block lands here, such as an unusable path. The path
                // falls back to local application data and is saved to config, so later
                // constructions use the fallback too. An exception thrown inside this block is not
                // caught and escapes Start.
                Logging.Log.Info(e.Message);
                Logging.Log.Info("Not a  Valid path so Creating cache file at default location");
                DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GarneRo", "sql_cache.sqlite");
                VelviZoConfig.LocalCacheLocation = DataPath;
                if (!File.Exists(DataPath))
                {
                    var directoryName = Path.GetDirectoryName(DataPath);
                    if (!Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    SQLiteConnection.CreateFile(DataPath);
                }
            }    

            // Built on every call from the current, possibly replaced, DataPath, but used only
            // when a new connection has to be opened below.
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
                                              {
                                                  DataSource = DataPath,
                                                  Version = 3,
                                                  PageSize = 1048576,
                                                  CacheSize = 50000,
                                              };

            // Runs before any row is read or written on this Start, so _compileModel always holds
            // a freshly compiled model when the session methods deserialize.
            ProtobufSetup();

            // Covers both the first call (null) and a call after Stop (closed). The old closed
            // connection is disposed before a new one replaces it, and an already-open connection
            // is kept, even if DataPath has changed since.
            if (_connection == null || _connection.State != ConnectionState.Open)
            {
                _connection?.Dispose();
                _connection = new SQLiteConnection(connectionStringBuilder.ToString());
                _connection.Open();
            }

            // Runs after the connection is open because Create issues its statements on
            // _connection.
            Create();
        }

        /// <summary>
        /// Creates every table and index with IF NOT EXISTS, so running it on an existing file
        /// changes nothing.
        /// </summary>
        private void Create()
        {
            if (!CreateDone)
            {

                // PRIMARY KEY ON CONFLICT REPLACE makes an INSERT with an existing id replace the
                // old row instead of failing. SaveContainer, SaveLookups and the artifact inserts
                // rely on this to act as upserts.
                var createTableContainersCommandLine = "CREATE TABLE IF NOT EXISTS containers (container_id TEXT PRIMARY KEY ON CONFLICT REPLACE," +
                                                       "serialized BLOB)";
                var createTableContainersCommand = _connection.CreateCommand();
                createTableContainersCommand.CommandText = createTableContainersCommandLine;
                createTableContainersCommand.ExecuteNonQuery();

                // container_id here is not a single id but the space-separated ids of every
                // container the email belongs to, for example "A B". Readers therefore match it
                // with LIKE or by splitting.
                var createTableEmailArtifactsCommandLine = "CREATE TABLE IF NOT EXISTS email_artifacts (object_id TEXT PRIMARY KEY ON CONFLICT REPLACE," +
                                                                "container_id TEXT," +
                                                                "sort_date DATE," +
                                                                "serialized BLOB)";
                var createTableEmailArtifactsCommand = _connection.CreateCommand();
                createTableEmailArtifactsCommand.CommandText = createTableEmailArtifactsCommandLine;
                createTableEmailArtifactsCommand.ExecuteNonQuery();

                // The descending sort_date index serves the ORDER BY sort_date DESC LIMIT/OFFSET
                // paging in GetCachedConatinerEmailArtifactsWithStats.
                var createIndexEmailArtifactsIndexCommandLine = "CREATE INDEX IF NOT EXISTS index_email_sort_date ON email_artifacts (sort_date DESC)";
                var createIndexEmailArtifactsCommand = _connection.CreateCommand();
                createIndexEmailArtifactsCommand.CommandText = createIndexEmailArtifactsIndexCommandLine;
                createIndexEmailArtifactsCommand.ExecuteNonQuery();

                // Same layout as email_artifacts. container_id is again a space-separated list,
                // and sort_date is filled from the document's UDate.
                var createTableDocArtifactsCommandLine = "CREATE TABLE IF NOT EXISTS doc_artifacts (object_id TEXT PRIMARY KEY ON CONFLICT REPLACE," +
                                                                "container_id TEXT," +
                                                                "sort_date DATE," +
                                                                "serialized BLOB)";
                var createTableDocArtifactsCommand = _connection.CreateCommand();
                createTableDocArtifactsCommand.CommandText = createTableDocArtifactsCommandLine;
                createTableDocArtifactsCommand.ExecuteNonQuery();

                var createIndexDocArtifactsIndexCommandLine = "CREATE INDEX IF NOT EXISTS index_doc_sort_date ON doc_artifacts (sort_date DESC)";
                var createIndexDocArtifactsCommand = _connection.CreateCommand();
                createIndexDocArtifactsCommand.CommandText = createIndexDocArtifactsIndexCommandLine;
                createIndexDocArtifactsCommand.ExecuteNonQuery();

                // One row per (container, email) pair, with no key, so nothing prevents repeated
                // pairs. GetEmailContainerItemCount counts DISTINCT object_id for that reason.
                var createTableContainerEmailCommandLine = "CREATE TABLE IF NOT EXISTS container_emails (container_id TEXT,object_id TEXT)";
                var createTableContainerEmailCommand = _connection.CreateCommand();
                createTableContainerEmailCommand.CommandText = createTableContainerEmailCommandLine;
                createTableContainerEmailCommand.ExecuteNonQuery();

                // Holds single values under fixed keys: "LoogedOnUser", "IncludePublicWorkspace"
                // and "TreeView".
                var createTableTempUserData = "CREATE TABLE IF NOT EXISTS userData_temp (user_id TEXT PRIMARY KEY ON CONFLICT REPLACE," +
                                                       "serialized BLOB)";
                var createTableTempUserDataCommand = _connection.CreateCommand();
                createTableContainerEmailCommand.CommandText = createTableTempUserData;
                createTableContainerEmailCommand.ExecuteNonQuery();

                // container_id holds the saved TreeNode's Id. tree_number groups the nodes of one
                // lookup, and datetime is the save time as sortable text.
                var createLookupTableCommandLine = "CREATE TABLE IF NOT EXISTS Lookups (container_id TEXT PRIMARY KEY ON CONFLICT REPLACE," +
                                                   "serialized BLOB,datetime TEXT,tree_number INTEGER)";
                var createLookupTableCaommand = _connection.CreateCommand();
                createLookupTableCaommand.CommandText = createLookupTableCommandLine;
                createLookupTableCaommand.ExecuteNonQuery();
                // Set only after every statement above has succeeded, so a failure leaves it false
                // and the next Start reruns the whole script.
                CreateDone = true;
            }
        }

        /// <summary>
        /// For each id, removes the container row, its container_emails pairs and email rows whose
        /// container_id equals that id. There is no transaction, so an exception partway through
        /// the list leaves earlier ids already deleted before it is logged and rethrown.
        /// </summary>
        private void DeleteContainer(List<string> containerList)
        {
            try
            {
                foreach (var container in containerList)
                {
                    var saveContainerCommand = _connection.CreateCommand();
                    saveContainerCommand.CommandText =
                          "DELETE FROM containers WHERE container_id in (@id)";
                    saveContainerCommand.Parameters.AddWithValue("@id", container);
                    saveContainerCommand.ExecuteNonQuery();

                    var saveDocumentCommand = _connection.CreateCommand();

                    saveDocumentCommand.CommandText =
                        "DELETE FROM container_emails WHERE container_id in (@id)";
                    saveDocumentCommand.Parameters.AddWithValue("@id", container);
                    saveDocumentCommand.ExecuteNonQuery();
                    var saveDocumentArtifactCommand = _connection.CreateCommand();

                    // Equality on the whole container_id string means an email that lists this
                    // container together with others keeps its row; doc_artifacts is not touched.
                    saveDocumentArtifactCommand.CommandText =
                        "DELETE FROM email_artifacts WHERE container_id in (@id)";
                    saveDocumentArtifactCommand.Parameters.AddWithValue("@id", container);
                    saveDocumentArtifactCommand.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }


        /// <summary>
        /// Closes but does not dispose or null the connection, so a later Start sees the closed
        /// state, disposes it and opens a new one.
        /// </summary>
        private void Stop()
        {
            _connection.Close();
        }

        /// <summary>
        /// Builds the protobuf-net runtime model for every cached type and compiles it. The
        /// inheritance map below must cover every concrete type that reaches Serialize, directly or
        /// as a member.
        /// </summary>
        private void ProtobufSetup()
        {
            // Passing true to Add lets protobuf-net apply its default behaviour, reading each
            // type's own contract attributes, before the subtypes are attached below.
            var model = TypeModel.Create();
            var artifactBases = model.Add(typeof(LorviniaObjectBase), true);
            var objects = model.Add(typeof(LorviniaObject), true);
            var artifacts = model.Add(typeof(Artifact), true);
            var emailArtifacts = model.Add(typeof(EmailArtifact), true);
            var managedDocArtifacts = model.Add(typeof(ManagedDocArtifact), true);
            var containers = model.Add(typeof(Container), true);
            var treenodes = model.Add(typeof(TreeNode), true);

            // Each number becomes the field tag that marks the derived type inside its parent's
            // data. The numbers must stay unique under each parent and unchanged, or blobs already
            // in the file no longer map back to the same classes.
            artifactBases.AddSubType(20, typeof(LorviniaObject));
            artifactBases.AddSubType(30, typeof(AttachedDoc));
            artifactBases.AddSubType(31, typeof(Category));
            objects.AddSubType(40, typeof(Artifact));
            objects.AddSubType(50, typeof(Container));
            objects.AddSubType(51, typeof(User));
            objects.AddSubType(52, typeof(EmailAddress));
            objects.AddSubType(53, typeof(EmailDomain));
            objects.AddSubType(54, typeof(Comment));
            artifactBases.AddSubType(60, typeof(EmailRecipient));
            artifactBases.AddSubType(61, typeof(DocumentType));
            artifactBases.AddSubType(62, typeof(Language));
            artifactBases.AddSubType(63, typeof(Tag));
            artifactBases.AddSubType(64, typeof(Office));
            artifactBases.AddSubType(65, typeof(Status));
            artifacts.AddSubType(70, typeof(EmailArtifact));
            artifacts.AddSubType(80, typeof(ManagedDocArtifact));
            // Context rows are stored as Container blobs; tag 90 under Container lets them come
            // back as Context.
            containers.AddSubType(90, typeof(Context));
            // A workspace folder arrives as a ContextFolder (Container's XmlInclude), in a folder's
            // own state and in its artifacts' Containers; without it those rows cannot be saved.
            containers.AddSubType(91, typeof(ContextFolder));

            // Compiling yields a TypeModel with the type map fixed; it is kept for Serialize and
            // Deserialize until the next Start replaces it.
            _compileModel = model.Compile();
        }

        /// <summary>
        /// The runtime type of o selects the subtype tags written, so a derived type missing from
        /// ProtobufSetup makes this fail. The error is logged and rethrown to the caller's own
        /// catch.
        /// </summary>
        private byte[] Serialize<T>(T o)
        {
            try
            {
                using (var stream = new MemoryStream())
                {
                    _compileModel.Serialize(stream, o);

                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                Log.Error("SqliteCache: Serialize: Error", ex);
                throw;
            }
        }

        /// <summary>
        /// Passing null asks protobuf-net to create a new instance. typeof(T) is the root type, and
        /// the subtype tags in the blob pick the concrete class, so a Container blob may come back
        /// as Context or ContextFolder.
        /// </summary>
        private T Deserialize<T>(byte[] serialized)
        {
            try
            {
                using (var stream = new MemoryStream(serialized))
                {
                    return (T)_compileModel.Deserialize(stream, null, typeof(T));
                }
            }
            catch (Exception ex)
            {
                Log.Error("SqliteCache: Deserialize: Error", ex);
                throw;
            }
        }

        /// <summary>
        /// Every StartRaven overload ends in Start, which prepares the file, schema, serializer and
        /// connection.
        /// </summary>
        public void StartRaven()
        {
            StartRaven(null, null, false);
        }

        public void StartRaven(bool withManagementStudio)
        {
            StartRaven(null, null, false);
        }

        public void StartRaven(string folderName, string projectName, bool withManagementStudio)
        {
            Start();

        }

        /// <summary>
        /// Closes the shared connection; any later method that does not call Start itself will then
        /// fail until StartRaven runs again.
        /// </summary>
        public void StopRaven()
        {
            Stop();
        }

        /// <summary>
        /// The user is kept under the fixed key "LoogedOnUser"; ReadLorviniaSession(string) finds it
        /// only when given that key.
        /// </summary>
        public void SaveLorviniaSession(User session)
        {
            try
            {
                // Calling Start here lets the session be saved even before StartRaven.
                Start();
                var saveCommand = _connection.CreateCommand();
                // The delete runs before the insert so the fixed key always maps to exactly one
                // row.
                saveCommand.CommandText =
                      "DELETE FROM userData_temp WHERE user_id = @id ";
                saveCommand.Parameters.AddWithValue("@id", "LoogedOnUser");
                saveCommand.ExecuteNonQuery();
                var saveContainerCommand = _connection.CreateCommand();
                saveContainerCommand.CommandText =
                      "INSERT INTO userData_temp  (user_id, serialized) VALUES (@id, @serialized)";
                saveContainerCommand.Parameters.AddWithValue("@id", "LoogedOnUser");
                saveContainerCommand.Parameters.AddWithValue("@serialized", Serialize(session));

                saveContainerCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Does not call Start, so the connection must already be open. The config value is stored
        /// directly rather than through Serialize, and ReadIncludePublicWorkspace reads it back as
        /// a byte.
        /// </summary>
        public void SaveIncludePublicWorkspace()
        {
            try
            {
               
                var saveCommand = _connection.CreateCommand();
                saveCommand.CommandText =
                      "DELETE FROM userData_temp WHERE user_id = @id ";
                saveCommand.Parameters.AddWithValue("@id", "IncludePublicWorkspace");
                saveCommand.ExecuteNonQuery();
                var saveContainerCommand = _connection.CreateCommand();
                saveContainerCommand.CommandText =
                      "INSERT INTO userData_temp  (user_id, serialized) VALUES (@id, @serialized)";
                saveContainerCommand.Parameters.AddWithValue("@id", "IncludePublicWorkspace");
                saveContainerCommand.Parameters.AddWithValue("@serialized", VelviZoConfig.ReturnPublicWorkspaces);

                saveContainerCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Stores the serialized list under the fixed key "TreeView", which the parameterless
        /// ReadLorviniaSession reads back.
        /// </summary>
        public void SaveTreeViewTemp(List<TreeNode> session)
        {
            try
            {
                // When the add-in is offline nothing is written, so the tree saved during the last
                // online session stays in the table.
                if (!Globals.ThisAddIn.isOffline)
                {
                    Start();
                    var saveCommand = _connection.CreateCommand();
                    saveCommand.CommandText =
                          "DELETE FROM userData_temp WHERE user_id = @id ";
                    saveCommand.Parameters.AddWithValue("@id", "TreeView");
                    saveCommand.ExecuteNonQuery();
                    var saveContainerCommand = _connection.CreateCommand();
                    saveContainerCommand.CommandText =
                          "INSERT INTO userData_temp  (user_id, serialized) VALUES (@id, @serialized)";
                    saveContainerCommand.Parameters.AddWithValue("@id", "TreeView");
                    saveContainerCommand.Parameters.AddWithValue("@serialized", Serialize(session));

                    saveContainerCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// The row found under any key is deserialized as User, so only keys holding a serialized
        /// User give a valid result. No row gives null. user_id is the primary key, so at most one
        /// row exists and the loop returns on its first pass.
        /// </summary>
        public User ReadLorviniaSession(String userId)
        {
            try
            {
                Start();

                var readCommand = _connection.CreateCommand();
                readCommand.CommandText = "SELECT (serialized) FROM userData_temp WHERE user_id = @user_id";

                readCommand.Parameters.AddWithValue("@user_id", userId);
                var readCommandExecuted = readCommand.ExecuteReader();
                try
                {
                    if (readCommandExecuted.HasRows)
                    {

                        while (readCommandExecuted.Read())
                        {

                            return Deserialize<User>(GetBytesFromReader(readCommandExecuted, 0));

                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    // Always call Close when done reading.
                    readCommandExecuted.Close();
                }

                return null;
            }
            catch (Exception e)
            {
                Log.Error("SqliteCache: ReadContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Returns false when the key has no row. Otherwise it returns the first row's value
        /// converted to bool.
        /// </summary>
        public bool ReadIncludePublicWorkspace(String userId)
        {
            try
            {
                Start();

                var readCommand = _connection.CreateCommand();
                readCommand.CommandText = "SELECT (serialized) FROM userData_temp WHERE user_id = @user_id";

                readCommand.Parameters.AddWithValue("@user_id", userId);
                var readCommandExecuted = readCommand.ExecuteReader();
                try
                {
                    if (readCommandExecuted.HasRows)
                    {

                        while (readCommandExecuted.Read())
                        {

                            // GetByte converts the stored value to a byte, and Convert.ToBoolean
                            // turns any non-zero byte into true; for example, a stored 1 yields
                            // true and 0 yields false.
                            return Convert.ToBoolean(readCommandExecuted.GetByte(0));

                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                finally
                {
                    // Always call Close when done reading.
                    readCommandExecuted.Close();
                }

                return false;
            }
            catch (Exception e)
            {
                Log.Error("SqliteCache: ReadContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Reads the list stored by SaveTreeViewTemp under "TreeView". It returns null when none
        /// has been saved, and a blob that cannot be deserialized is logged and rethrown.
        /// </summary>
        public List<TreeNode> ReadLorviniaSession()
        {
            try
            {
                Start();

                var readCommand = _connection.CreateCommand();
                readCommand.CommandText = "SELECT (serialized) FROM userData_temp WHERE user_id = @user_id";

                readCommand.Parameters.AddWithValue("@user_id", "TreeView");
                var readCommandExecuted = readCommand.ExecuteReader();
                try
                {
                    if (readCommandExecuted.HasRows)
                    {
                        
                        while (readCommandExecuted.Read())
                        {

                            return Deserialize<List<TreeNode>>(GetBytesFromReader(readCommandExecuted, 0)); 

                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    // Always call Close when done reading.
                    readCommandExecuted.Close();
                }

                return null;
            }
            catch (Exception e)
            {
                Log.Error("SqliteCache: ReadContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Does not call Start, so the connection must be open. SaveContainerChangeSet calls it
        /// inside its transaction, and because it uses the same connection the insert becomes part
        /// of that transaction.
        /// </summary>
        public void SaveContainer(Container container)
        {
            try
            {
                var saveContainerCommand = _connection.CreateCommand();
                saveContainerCommand.CommandText =
                      "INSERT INTO containers (container_id, serialized) VALUES (@id, @serialized)";
                // container.Id is the primary key, so saving a container that already exists
                // replaces its row through ON CONFLICT REPLACE.
                saveContainerCommand.Parameters.AddWithValue("@id", container.Id);
                saveContainerCommand.Parameters.AddWithValue("@serialized", Serialize(container));

                saveContainerCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Trims Lookups to at most 50 distinct tree numbers by deleting one group per call. The
        /// group removed is the one with the smallest tree_number, which the query reads into
        /// maxValue.
        /// </summary>
        public void LookupsLimitCheck()
        {
            var totalCount = 0;
            var maxValue = 0;
            try
            {
                var readIdCommand1 = _connection.CreateCommand();

                // Example: with tree numbers 1 through 51 present, totalCount is 51 and maxValue
                // is 1, so every row with tree_number 1 is deleted, leaving 50 groups. With 50 or
                // fewer groups nothing is deleted.
                readIdCommand1.CommandText = "SELECT COUNT(DISTINCT tree_number) AS TotalCount, MIN(tree_number) AS MaxValue FROM Lookups;";

                var readCommandExecuted = readIdCommand1.ExecuteReader();


                if (readCommandExecuted.HasRows)
                {

                    while (readCommandExecuted.Read())
                    {
                        totalCount = Convert.ToInt32(readCommandExecuted["TotalCount"]);
                        maxValue = Convert.ToInt32(readCommandExecuted["MaxValue"]);

                    }
                }
            }
            catch (Exception)
            {


            }
            // If the count query threw, totalCount is still 0 here, so a failed count never
            // deletes anything.
            if (totalCount > 50)
            {
                var deleteLookupCommand = _connection.CreateCommand();
                deleteLookupCommand.CommandText =
                        "DELETE FROM Lookups WHERE tree_number = @ctr";
                deleteLookupCommand.Parameters.AddWithValue("@ctr", maxValue);
                deleteLookupCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// This method does not trim the table; LookupsLimitCheck does. Because container_id is the
        /// node's Id and the key replaces on conflict, saving the same node again under a new
        /// treeNumber moves it to that group.
        /// </summary>
        public void SaveLookups(TreeNode treeNode,int treeNumber)
        {
            try
            {
                var saveLookupCommand = _connection.CreateCommand();
               saveLookupCommand.CommandText =
                        "INSERT INTO Lookups (container_id, serialized,datetime,tree_number) VALUES (@id, @serialized,@datetime, @tree_number)";
                saveLookupCommand.Parameters.AddWithValue("@id", treeNode.Id);
                saveLookupCommand.Parameters.AddWithValue("@serialized", Serialize(treeNode));
                // The fixed-width year-to-millisecond format sorts as text in time order, which
                // ReadRecentLookups relies on in its ORDER BY datetime. The time is local, not
                // UTC.
                saveLookupCommand.Parameters.AddWithValue("@datetime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                saveLookupCommand.Parameters.AddWithValue("@tree_number", treeNumber);
                saveLookupCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: SaveContainer: Error", e);
                throw;
            }
        }
       

        /// <summary>
        /// Copies a BLOB column into a byte array by reading it in 8192-byte chunks at a growing
        /// offset until GetBytes returns 0.
        /// </summary>
        private byte[] GetBytesFromReader(SQLiteDataReader reader, int col)
        {
            using (var stream = new MemoryStream())
            {
                const int CHUNK_SIZE = 8192;
                var buffer = new byte[CHUNK_SIZE];
                long bytesRead;
                long fieldOffset = 0;
                // Example: a 20000-byte blob is read as 8192, 8192 and 3616 bytes at offsets 0,
                // 8192 and 16384. The next call returns 0 and ends the loop.
                while ((bytesRead = reader.GetBytes(col, fieldOffset, buffer, 0, buffer.Length)) > 0)
                {
                    fieldOffset += bytesRead;
                    stream.Write(buffer, 0, (int)bytesRead);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns the nodes of the most recent lookup groups, up to the configured
        /// RecentLookupsCount groups. Any error is logged, and the nodes gathered so far are
        /// returned instead of throwing.
        /// </summary>
        public TreeNodeList ReadRecentLookups()
        {
            var maxRecentLookupsCount = VelviZoConfig.RecentLookupsCount;
            var unitTreeNodelist = new TreeNodeList();
            try
            {
                var readIdCommand = _connection.CreateCommand();

                // Highest tree_number first, so the newest groups come first; within a group, rows
                // come in save order.
                readIdCommand.CommandText = "SELECT tree_number, serialized FROM Lookups ORDER BY tree_number DESC, datetime";

                var readCommandExecuted = readIdCommand.ExecuteReader();
                var readRowCount = 0; // start with first row
                try
                {
                    if (readCommandExecuted.HasRows)
                    {

                        // The first row is always added, so a non-empty table yields at least one
                        // node even when RecentLookupsCount is 0 or less.
                        readCommandExecuted.Read();
                        int treeNumber = Convert.ToInt32(readCommandExecuted["tree_number"]);
                        unitTreeNodelist.Add(Deserialize<TreeNode>(GetBytesFromReader(readCommandExecuted, 1)));
                        readRowCount++;
                        while (readCommandExecuted.Read())
                        {

                            var currentTreeNumber = Convert.ToInt32(readCommandExecuted["tree_number"]);
                            // readRowCount counts groups, not rows. Example with a limit of 2 and
                            // rows numbered 9, 9, 8, 7: both 9 rows are added with a count of 1,
                            // the 8 row raises it to 2 and is added, and the 7 row raises it to 3
                            // and stops the loop.
                            if (currentTreeNumber != treeNumber && readRowCount <= maxRecentLookupsCount)
                            {
                                readRowCount++;
                                treeNumber = currentTreeNumber;
                            }
                            // Checked before adding, so the first row of the group past the limit
                            // is never added.
                            if (readRowCount > maxRecentLookupsCount)
                                break;

                            unitTreeNodelist.Add(Deserialize<TreeNode>(GetBytesFromReader(readCommandExecuted, 1)));

                        }
                    }

                }
                finally
                {
                    // Always call Close when done reading.
                    readCommandExecuted.Close();
                }
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: ReadRecentLookups: Error", e);
            }


            return unitTreeNodelist;

        }

        /// <summary>
        /// Does not call Start, so the connection must be open. container_id is the primary key, so
        /// at most one row matches; no row yields null.
        /// </summary>
        public Container ReadContainer(string containerId)
        {
            try
            {

                var readCommand = _connection.CreateCommand();
                readCommand.CommandText = "SELECT (serialized) FROM containers WHERE container_id = @container_id";

                readCommand.Parameters.AddWithValue("@container_id", containerId);
                var readCommandExecuted = readCommand.ExecuteReader();
                try
                {
                    if (readCommandExecuted.HasRows)
                    {
                        while (readCommandExecuted.Read())
                        {

                            return Deserialize<Container>(GetBytesFromReader(readCommandExecuted, 0));

                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    // Always call Close when done reading.
                    readCommandExecuted.Close();
                }

                return null;
            }
            catch (Exception e)
            {
                Log.Error("SqliteCache: ReadContainer: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, so two change sets for the same controller never
        /// interleave. Other members take no lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SaveContainerChangeSet(ContainerChangeSet changeSet)
        {
            try
            {
                Logging.Log.Info(string.Format("Saving container change set for container: {0} and ccn: {1}",
                      changeSet.ContainerState.Id,
                      changeSet.ContainerState.Ccn));

                // Every delete and insert below, including SaveContainer, runs in this
                // transaction. If anything throws before Commit, disposing the uncommitted
                // transaction rolls it back, and the cache keeps its previous state.
                using (var transaction = _connection.BeginTransaction(IsolationLevel.ReadCommitted))
                {
                    // Deletions run before additions, so an email that is both deleted and added
                    // in one change set ends up present with its new data.
                    if (changeSet.DeletedEmailArtifacts != null)
                    {
                        foreach (var email in changeSet.DeletedEmailArtifacts)
                        {
                            var readIdCommand = _connection.CreateCommand();
                            readIdCommand.CommandText = "SELECT container_id FROM email_artifacts WHERE object_id = @id";
                            readIdCommand.Parameters.AddWithValue("@id", email.Id);

                            var readIdCommandExecuted = readIdCommand.ExecuteReader();

                            if (readIdCommandExecuted.HasRows)
                            {

                                while (readIdCommandExecuted.Read())
                                {
                                    // Example: the stored value "A B C" splits into three ids.
                                    // Removing this change set's container B rewrites the row as
                                    // "A C", while a row holding only "B" is deleted below.
                                    var containerIds = readIdCommandExecuted.GetString(0);
                                    var containerIdList = containerIds.Split(' ');
                                    if (containerIdList.Length > 1)
                                    {
                                        // Every id equal to the current container is removed. The
                                        // rest are re-joined with single spaces in their original
                                        // order.
                                        containerIds = containerIdList.Where(c => !String.Equals(c, changeSet.ContainerState.Id))
                                                     .Aggregate((current, next) => current + " " + next);
                                        readIdCommand = _connection.CreateCommand();
                                        readIdCommand.CommandText =
                                              "UPDATE email_artifacts SET container_id = @containerIds where object_id = @id";
                                        readIdCommand.Parameters.AddWithValue("@id", email.Id);
                                        readIdCommand.Parameters.AddWithValue("@containerIds", containerIds);
                                        readIdCommand.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        readIdCommand = _connection.CreateCommand();
                                        readIdCommand.CommandText =
                                              "DELETE FROM email_artifacts WHERE object_id = @id ";
                                        readIdCommand.Parameters.AddWithValue("@id", email.Id);
                                        readIdCommand.ExecuteNonQuery();
                                    }
                                }
                            }
                            // Runs whether or not an email row was found, so the pair for this
                            // container is always cleared.
                            var deleteChangeEmailCommand = _connection.CreateCommand();
                            deleteChangeEmailCommand.CommandText =
                                "DELETE FROM container_emails WHERE container_id = @ctr and object_id = @id";
                            deleteChangeEmailCommand.Parameters.AddWithValue("@ctr", changeSet.ContainerState.Id);
                            deleteChangeEmailCommand.Parameters.AddWithValue("@id", email.Id);
                            deleteChangeEmailCommand.ExecuteNonQuery();
                        }
                    }

                    if (changeSet.DeletedManagedDocArtifacts != null)
                    {
                        foreach (var doc in changeSet.DeletedManagedDocArtifacts)
                        {
                            var deleteChangeDocCommand = _connection.CreateCommand();
                            // Matches the whole container_id string against this container's id,
                            // so only documents stored for this container alone are deleted.
                            deleteChangeDocCommand.CommandText = "DELETE FROM doc_artifacts WHERE object_id = @id and container_id=@container_id";
                            deleteChangeDocCommand.Parameters.AddWithValue("@id", doc.Id);
                            deleteChangeDocCommand.Parameters.AddWithValue("@container_id", changeSet.ContainerState.Id);
                            deleteChangeDocCommand.ExecuteNonQuery();
                        }

                    }

                    if (changeSet.AddedEmailArtifacts != null)
                    {
                        foreach (var email in changeSet.AddedEmailArtifacts)
                        {
                            var saveContainerCommand = _connection.CreateCommand();
                            saveContainerCommand.CommandText =
                                "INSERT INTO email_artifacts (object_id, container_id, sort_date, serialized) VALUES (@obj, @ctr, @sort, @serial)";
                            saveContainerCommand.Parameters.AddWithValue("@obj", email.Id);
                            // Example: an email in containers A and B is stored with container_id
                            // "A B". Aggregate needs at least one container to produce a value.
                            saveContainerCommand.Parameters.AddWithValue("@ctr", email.Containers.Select(c => c.Id)
                                                      .Aggregate((current, next) => current + " " + next));
                            // ReceivedDate fills sort_date, which orders the email pages newest
                            // first.
                            saveContainerCommand.Parameters.AddWithValue("@sort", email.ReceivedDate);
                            saveContainerCommand.Parameters.AddWithValue("@serial", Serialize(email));
                            saveContainerCommand.ExecuteNonQuery();
                            // One pair per container keeps GetEmailContainerItemCount exact even
                            // though email_artifacts stores the ids as one string.
                            foreach (var cont in email.Containers)
                            {
                                var chageEmailCommand = _connection.CreateCommand();
                                chageEmailCommand.CommandText =
                                    "INSERT INTO container_emails (container_id, object_id) VALUES (@ctr, @obj)";
                                chageEmailCommand.Parameters.AddWithValue("@ctr", cont.Id);
                                chageEmailCommand.Parameters.AddWithValue("@obj", email.Id);
                                chageEmailCommand.ExecuteNonQuery();
                            }
                        }

                    }

                    // Documents get no pair table. Their counts come from a LIKE match on
                    // doc_artifacts instead.
                    if (changeSet.AddedManagedDocArtifacts != null)
                    {
                        foreach (var doc in changeSet.AddedManagedDocArtifacts)
                        {
                            var saveContainerCommand = _connection.CreateCommand();
                            saveContainerCommand.CommandText =
                                  "INSERT INTO doc_artifacts (object_id, container_id, sort_date, serialized) VALUES (@obj, @ctr, @sort, @serial)";
                            saveContainerCommand.Parameters.AddWithValue("@obj", doc.Id);
                            saveContainerCommand.Parameters.AddWithValue("@ctr", doc.Containers.Select(c => c.Id)
                                                                                .Aggregate((current, next) => current + " " + next));
                            saveContainerCommand.Parameters.AddWithValue("@sort", doc.UDate);
                            saveContainerCommand.Parameters.AddWithValue("@serial", Serialize(doc));
                            saveContainerCommand.ExecuteNonQuery();
                        }
                    }

                    // The explicit delete followed by SaveContainer's insert leaves exactly one
                    // row holding the change set's container state.
                    var deleteCommand = _connection.CreateCommand();
                    deleteCommand.CommandText = "DELETE FROM containers WHERE container_id = @cid";
                    deleteCommand.Parameters.AddWithValue("@cid", changeSet.ContainerState.Id);
                    deleteCommand.ExecuteNonQuery();

                    SaveContainer(changeSet.ContainerState);
                    // Commit is the last step, so the artifact rows and the container state
                    // (including its Ccn) become visible together.
                    transaction.Commit();
                    Logging.Log.Info(string.Format("Saved container change set for container: {0} and ccn: {1}", changeSet.ContainerState.Id, changeSet.ContainerState.Ccn));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller cannot tell a rolled-back
                // change set from a saved one.
                Log.Error("SqliteCache: SaveContainerChangeSet: Error", ex);
            }
        }

        /// <summary>
        /// Drops the artifact, pair and container tables in one transaction, then recreates them
        /// empty and compacts the file. userData_temp and Lookups are left untouched. The in-memory
        /// count caches are not cleared.
        /// </summary>
        public void ClearDatabase()
        {
            try
            {
                using (var transaction = _connection.BeginTransaction())
                {
                    var readCommandEmailArtifacts = _connection.CreateCommand();
                    readCommandEmailArtifacts.CommandText = "DROP TABLE IF EXISTS email_artifacts";
                    readCommandEmailArtifacts.ExecuteNonQuery();

                    var readCommandManagedDocArtifacts = _connection.CreateCommand();
                    readCommandManagedDocArtifacts.CommandText = "DROP TABLE IF EXISTS doc_artifacts";
                    readCommandManagedDocArtifacts.ExecuteNonQuery();

                    var readCommandContainerEmails = _connection.CreateCommand();
                    readCommandContainerEmails.CommandText = "DROP TABLE IF EXISTS container_emails";
                    readCommandContainerEmails.ExecuteNonQuery();

                    var readCommand = _connection.CreateCommand();
                    readCommand.CommandText = "DROP TABLE IF EXISTS containers";
                    readCommand.ExecuteNonQuery();

                    transaction.Commit();
                }
                // Resetting the flag forces Create to run its full script again, restoring the
                // dropped tables and indexes.
                CreateDone = false;
                Create();
                var deleteCommand = _connection.CreateCommand();
                // VACUUM runs after the transaction has been committed because SQLite refuses to
                // VACUUM inside an open transaction. It shrinks the file after the drops.
                deleteCommand.CommandText = "VACUUM";
                deleteCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                Log.Error("SqliteCache: ClearDatabase: Error", e);
                throw;
            }
        }

        /// <summary>
        /// Returns one page of a container's emails, newest first, plus a total. The total comes
        /// from container_emails, using a count cached for 50 seconds, while the page comes from a
        /// substring match on email_artifacts.
        /// </summary>
        public CachedEmailArtifactsResults GetCachedConatinerEmailArtifactsWithStats(string containerId,
                                                                      int startIndex = 0, int pageSize = 128)
        {
            try
            {
                int itemCount;

                Tuple<DateTime, int> memItemCount;
                bool wasDataInCache = _emailCountCache.TryGetValue(containerId, out memItemCount);

                // Example: a count taken 30 seconds ago is reused, while one taken 60 seconds ago
                // is replaced below by a fresh database count.
                if (wasDataInCache && (DateTime.UtcNow - memItemCount.Item1 < new TimeSpan(0, 0, 50))) // cache is valid
                {
                    itemCount = memItemCount.Item2;
                }
                else                                // cache needs to updat
                {
                    // The count is taken before the cache is written, so both AddOrUpdate branches
                    // store the same freshly counted value.
                    itemCount = GetEmailContainerItemCount(containerId);
                    _emailCountCache.AddOrUpdate(containerId,
                      x => new Tuple<DateTime, int>(DateTime.UtcNow, itemCount),
                      (x, y) => new Tuple<DateTime, int>(DateTime.UtcNow, itemCount));
                }

                var selectCommand = _connection.CreateCommand();
                // LIKE matches the id anywhere in the space-separated list. Example: startIndex
                // 256 and pageSize 128 return the 257th through 384th matching rows by sort_date.
                selectCommand.CommandText = "SELECT serialized,container_id FROM email_artifacts WHERE container_id LIKE '%' || @ctrs || '%' ORDER BY sort_date DESC LIMIT @limit OFFSET @start";
                selectCommand.Parameters.AddWithValue("@ctrs", containerId);
                selectCommand.Parameters.AddWithValue("@limit", pageSize);
                selectCommand.Parameters.AddWithValue("@start", startIndex);

                var emails = new EmailArtifactList();
                var readCommandExecuted = selectCommand.ExecuteReader();
                if (readCommandExecuted.HasRows)
                {
                    while (readCommandExecuted.Read())
                    {
                        var buffer = GetBytesFromReader(readCommandExecuted, 0);
                        var containerIds = readCommandExecuted.GetString(1);
                        var parsedEmail = Deserialize<EmailArtifact>(buffer);
                        if (parsedEmail.Containers != null && parsedEmail.Containers.Length > 0)
                        {
                            // The substring test keeps only the email's containers whose ids still
                            // appear in its row. Containers removed by SaveContainerChangeSet's
                            // update drop out, and an email left with none is skipped.
                            parsedEmail.Containers = parsedEmail.Containers.Where(elem => containerIds.Contains(elem.Id)).ToArray();
                            if (parsedEmail.Containers.Length > 0)
                            {
                                emails.Add(parsedEmail);
                            }
                        }
                    }
                }

                // Emails can hold fewer than pageSize items when rows are skipped above, and
                // EmailsTotal may differ from the rows LIKE matches, since the two come from
                // different tables.
                return new CachedEmailArtifactsResults
                {
                    Emails = emails,
                    EmailsTotal = itemCount,
                };
            }
            catch (Exception ex)
            {
                Log.Error("SqliteCache: GetCachedContainerEmailArtifactsWithStats: Error", ex);
                throw;
            }
        }

        /// <summary>
        /// Counts emails by exact container id in container_emails. DISTINCT counts an email once
        /// even if its pair was inserted more than once.
        /// </summary>
        private int GetEmailContainerItemCount(string containerId)
        {
            var itemCountCommand = _connection.CreateCommand();
            itemCountCommand.CommandText = "SELECT count(DISTINCT object_id) FROM container_emails WHERE container_id = @ctrs";
            itemCountCommand.Parameters.AddWithValue("@ctrs", containerId);

            object resultCount = itemCountCommand.ExecuteScalar();
            // ExecuteScalar returns SQLite's COUNT as a boxed long, so it is unboxed as long
            // before narrowing to int.
            var itemCount = (int)((long)resultCount);
            return itemCount;
        }

        /// <summary>
        /// Unlike the email count, this counts doc_artifacts rows whose space-separated
        /// container_id contains the id anywhere as a substring.
        /// </summary>
        private int GetDocContainerItemCount(string containerId)
        {
            var itemCountCommand = _connection.CreateCommand();
            itemCountCommand.CommandText = "SELECT count(*) FROM doc_artifacts WHERE container_id LIKE '%' || @ctrs || '%'";
            itemCountCommand.Parameters.AddWithValue("@ctrs", containerId);

            object resultCount = itemCountCommand.ExecuteScalar();
            var itemCount = (int)((long)resultCount);
            return itemCount;
        }

        /// <summary>
        /// Same paging and 50-second count cache as the email version. Documents are returned
        /// without filtering their Containers, and any failure takes the recovery path in the
        /// catch.
        /// </summary>
        public FilteredManagedDocArtifactsResults GetCachedContainerManagedDocArtsWithStats(string containerId, int startIndex = 0, int pageSize = 128)
        {
            try
            {
                int itemCount;

                Tuple<DateTime, int> memItemCount;
                bool wasDataInCache = _docCountCache.TryGetValue(containerId, out memItemCount);

                if (wasDataInCache && (DateTime.UtcNow - memItemCount.Item1 < new TimeSpan(0, 0, 50))) // cache is valid
                {
                    itemCount = memItemCount.Item2;
                }
                else                                // cache needs to updat
                {
                    itemCount = GetDocContainerItemCount(containerId);
                    _docCountCache.AddOrUpdate(containerId,
                      x => new Tuple<DateTime, int>(DateTime.UtcNow, itemCount),
                      (x, y) => new Tuple<DateTime, int>(DateTime.UtcNow, itemCount));
                }

                var selectCommand = _connection.CreateCommand();
                selectCommand.CommandText = "SELECT serialized FROM doc_artifacts WHERE container_id LIKE '%' || @ctrs || '%' ORDER BY sort_date DESC LIMIT @limit OFFSET @start";
                selectCommand.Parameters.AddWithValue("@ctrs", containerId);
                selectCommand.Parameters.AddWithValue("@limit", pageSize);
                selectCommand.Parameters.AddWithValue("@start", startIndex);

                var docs = new ManagedDocArtifactList();

                var readCommandExecuted = selectCommand.ExecuteReader();
                if (readCommandExecuted.HasRows)
                {
                    while (readCommandExecuted.Read())
                    {
                        var buffer = GetBytesFromReader(readCommandExecuted, 0);
                        docs.Add(Deserialize<ManagedDocArtifact>(buffer));
                    }
                }

                return new FilteredManagedDocArtifactsResults
                {
                    ManagedDocs = docs,
                    Total = itemCount,
                };

            }
            catch (Exception ex)
            {
                // Any failure, including a document blob that cannot be deserialized, is logged
                // here instead of being rethrown.
                Log.Error("SqliteCache: GetCachedContainerManagedDocArtsWithStats: Error", ex);

                // Deletes every row of doc_artifacts for all containers, not just this one.
                // ExecuteReader still runs the DELETE, and any error from it is ignored.
                var selectCommand = _connection.CreateCommand();
                selectCommand.CommandText = "DELETE FROM doc_artifacts";
                try
                { var readCommand5 = selectCommand.ExecuteReader(); }
                catch (Exception)
                {
                }
                // Returns an empty page with Total 0. The count already cached in _docCountCache
                // is kept, so calls within the next 50 seconds report that earlier total over an
                // emptied table.
                return new FilteredManagedDocArtifactsResults
                {
                    ManagedDocs = new ManagedDocArtifactList(),
                    Total = 0,
                };
            }
        }

        /// <summary>
        /// Only the disposing path does anything, releasing the connection; the null check covers
        /// controllers that were never started.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _connection?.Dispose();
            }
        }

        /// <summary>
        /// Disposes the connection through Dispose(true); the controller cannot be restarted
        /// afterwards, since Start would have to replace a disposed connection.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
