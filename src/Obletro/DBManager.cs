/*
 * Queries a SQL Server Compact database for lens rows in table Lenti, their answer and alert texts
 * in table Messaggi, and the list of brands, all through one shared connection. dbConnect must run
 * before any query method and dbClose after them. Each method creates, runs and disposes its own
 * command on that connection. select and selectNeighbours work in two stages: they first read
 * Lenti rows into QueryResult objects, then build a key from each row's idTipoRiga and attiva and
 * use it to fill in answer and alert text from Messaggi. insert, count and readLine write rows
 * into Lenti or print them to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using System.IO;                    //classes for files
using NLog;


namespace Obletro
{
    class DBManager
    {
        /// <summary>
        /// Created and opened only in dbConnect, so every command built on it needs dbConnect to
        /// have run first.
        /// </summary>
        private SqlCeConnection conn;
        private Logger logger;

        // constructor de la classe in modo da poter utilizzare lo stesso 
        // oggetto log anche all'interno di dbmanager
        public DBManager(Logger log)
        {
            logger = log;
        }

        //used to connect at the DataBase
        public void dbConnect()
        {
            // Each call builds a new connection object and overwrites the field, so only the
            // newest connection is reachable from this instance.
            conn = new SqlCeConnection();

            //use local .sdf file
            String datasource = Properties.Settings.Default.DatabaseBelvarexConnectionString;
            conn.ConnectionString = datasource;
            conn.Open();

        }
        //used to close the connection to the DataBase
        public void dbClose()
        {
            conn.Close();
        }


        //resereved to developer, allow to insert new row in table (input splitted by ";")
        public void insert(String values)
        {
            // Fields must come in the column order of the INSERT below, and at least nine are
            // needed; fewer throws IndexOutOfRangeException and extra fields are ignored. Example:
            // "10;2;1;VERO;-2;-1;90;-2;-1" stores attiva true and asse 90.
            String[] campi = values.Split(';');

            String cmd = "INSERT INTO Lenti (idCaso, idBrand, idTipoRiga, attiva, sfero, cilindro, asse, sferoLenti, cilindroLenti) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9)";
            SqlCeCommand insert = new SqlCeCommand(cmd, this.conn);
            //type of parameter: int, int, int, bool, double, double, short, double, double

            insert.Parameters.AddWithValue("@1", int.Parse(campi[0]));
            insert.Parameters.AddWithValue("@2", int.Parse(campi[1]));
            insert.Parameters.AddWithValue("@3", int.Parse(campi[2]));
            // The match is exact and case-sensitive, so "vero", "TRUE" or an empty field all store
            // false.
            if (campi[3].Equals("VERO"))
            {
                insert.Parameters.AddWithValue("@4", true);
            }
            else
            {
                insert.Parameters.AddWithValue("@4", false);
            }
            // double.Parse and short.Parse use the current culture's number format, and a field
            // they cannot read throws before ExecuteNonQuery, so no row is written.
            insert.Parameters.AddWithValue("@5", double.Parse(campi[4]));
            insert.Parameters.AddWithValue("@6", double.Parse(campi[5]));
            insert.Parameters.AddWithValue("@7", short.Parse(campi[6]));
            insert.Parameters.AddWithValue("@8", double.Parse(campi[7]));
            insert.Parameters.AddWithValue("@9", double.Parse(campi[8]));
 

            insert.ExecuteNonQuery();

            insert.Parameters.Clear();
            insert.Dispose();

        }
        public void count()
        {

            // count(*) yields exactly one row, so the loop prints a single line.
            SqlCeCommand cmd = new SqlCeCommand("Select count(*) from Lenti", this.conn);

            SqlCeDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                Console.WriteLine("Tables={0}", reader.GetInt32(0));

            }
            reader.Close();
            cmd.Dispose();

        }

        public void readLine()
        {
            SqlCeCommand cmd = new SqlCeCommand("Select * from Lenti", this.conn);

            SqlCeDataReader reader = cmd.ExecuteReader();

            while (reader.Read())
            {
                // Columns are read by position from Select *, so this depends on the table's
                // column order; GetInt16 at positions 1, 2 and 6 needs those columns to be
                // smallint, otherwise the read throws.
                Console.WriteLine("line={0},{1},{2},{3},{4},{5},{6},{7},{8}", reader.GetInt32(0), reader.GetInt16(1), reader.GetInt16(2), reader.GetBoolean(3), reader.GetDouble(4), reader.GetDouble(5), reader.GetInt16(6), reader.GetDouble(7), reader.GetDouble(8));
            }
            reader.Close();
            cmd.Dispose();
        }

        public QueryResult select(int brand, double cilindro, double sfero, short asse, Logger log)
        {
            log.Info("Start ricerca");
            //search for line in the database and return the tuple found or null
            short nBrand = (short) brand;
            String cmd = "Select [idCaso],[idTipoRiga], [attiva], [sferoLenti], [cilindroLenti] from Lenti where idBrand=@1 and sfero=@2 and cilindro=@3 and asse=@4";
            SqlCeCommand cmdSelect = new SqlCeCommand(cmd, this.conn);
            cmdSelect.Parameters.AddWithValue("@1", nBrand);
            cmdSelect.Parameters.AddWithValue("@2", sfero);
            cmdSelect.Parameters.AddWithValue("@3", cilindro);
            cmdSelect.Parameters.AddWithValue("@4", asse);

            var reader = cmdSelect.ExecuteReader();

            QueryResult trovato = null;
            string baseRisp = null;
            // If several rows match, each one overwrites trovato and baseRisp, so the last row
            // read wins; no match leaves both null.
            while (reader.Read())
            {

                // The query does not return asse, so the caller's asse is stored; the two empty
                // strings are filled only by the message lookup below.
                trovato = new QueryResult(reader.GetInt32(0), reader.GetInt16(1), reader.GetBoolean(2), reader.GetDouble(3), reader.GetDouble(4), asse, "", "");
                // Concatenating a short with a bool uses bool.ToString, so idTipoRiga 3 with
                // attiva true gives the key "3True", which must equal Messaggi.baseRisp exactly.
                baseRisp = reader.GetInt16(1) + "" +  reader.GetBoolean(2);
                
            }
            reader.Close();
            cmdSelect.Parameters.Clear();
            cmdSelect.Dispose();
            // A null return tells the caller no row matched; in that case Messaggi is not queried.
            if(trovato != null)
            { 
                log.Info("Ricerca tupla eseguita con successo");
                cmd = "Select risp, alert from Messaggi where idBrand=@1 and baseRisp=@2";
                cmdSelect = new SqlCeCommand(cmd, this.conn);
                cmdSelect.Parameters.AddWithValue("@1", brand);
                cmdSelect.Parameters.AddWithValue("@2", baseRisp);

                reader = cmdSelect.ExecuteReader();

                while (reader.Read())
                {
                    trovato.alert = reader.GetString(1);
                    string risp = reader.GetString(0);
                    // Only this exact message text gets the result's cilindro value appended after
                    // a space; any other text is used as it stands. If several message rows match,
                    // the last one read wins.
                    if (risp.Equals("Ti consigliamo di provare il cilindro :")){
                        trovato.risposta = risp + " " + trovato.cilindro;
                    }
                    else
                    {
                        trovato.risposta = risp;
                    }
                }
                reader.Close();

                
                log.Info("Ricerca messaggi eseguita con successo");
                cmdSelect.Parameters.Clear();
                cmdSelect.Dispose();
            }
            log.Info("Ricerca finita");
            return trovato;
        }

        public List<QueryResult> selectNeighbours(int brand, double cilindro, double sfero, short asse, Logger log)
        {
            //search for the active lines with the same sphere and cylinder and return the list found
            String cmd = "Select idCaso, idTipoRiga, sferoLenti, cilindroLenti, asse from Lenti where idBrand=@1 and sfero=@2 and cilindro=@3 and attiva=@4";
            SqlCeCommand cmdSelect = new SqlCeCommand(cmd, this.conn);
            cmdSelect.Parameters.AddWithValue("@1", brand);
            cmdSelect.Parameters.AddWithValue("@2", sfero);
            cmdSelect.Parameters.AddWithValue("@3", cilindro);
            // attiva is compared with 1, which selects only the rows whose attiva flag is true.
            cmdSelect.Parameters.AddWithValue("@4", 1); //only active lines

            var reader = cmdSelect.ExecuteReader();

            QueryResult trovato = null;
            List<QueryResult> vicini = new List<QueryResult>();
            while (reader.Read())
            {
                // The seventh argument is the risposta field. It holds the message key only until
                // the message lookup below replaces it. If Messaggi has no matching row, the key
                // stays as the answer.
                trovato = new QueryResult(reader.GetInt32(0), reader.GetInt16(1), true, reader.GetDouble(2), reader.GetDouble(3), reader.GetInt16(4), reader.GetInt16(1) + "" + true, "");
                vicini.Add(trovato);
            }
            reader.Close();
            cmdSelect.Parameters.Clear();
            cmdSelect.Dispose();

            // When nothing matches, an empty list is returned, never null.
            if (vicini.Count() != 0)
            { 
                log.Info("Ricerca vicini eseguita con successo");

                // Runs one Messaggi query per neighbour, using the key held in that neighbour's
                // risposta. Every key ends in "True" because the rows were filtered on attiva.
                for (int i = 0; i < vicini.Count(); i++)
                {
                    cmd = "Select risp, alert from Messaggi where idBrand=@1 and baseRisp=@2";
                    cmdSelect = new SqlCeCommand(cmd, this.conn);
                    cmdSelect.Parameters.AddWithValue("@1", brand);
                    cmdSelect.Parameters.AddWithValue("@2", vicini.ElementAt(i).risposta);

                    reader = cmdSelect.ExecuteReader();

                    while (reader.Read())
                    {
                        vicini.ElementAt(i).alert = reader.GetString(1);
                        string risp = reader.GetString(0);
                        if (risp.Equals("Ti consigliamo di provare il cilindro :"))
                        {
                            vicini.ElementAt(i).risposta = risp + " " + vicini.ElementAt(i).cilindro;
                        }
                        else
                        {
                            vicini.ElementAt(i).risposta = risp;
                        }
                    }
                    reader.Close();

                    cmdSelect.Parameters.Clear();
                    cmdSelect.Dispose();
                }
            }
            return vicini;
        }

        //used to show all brand available
        public List<Brand> selectAllBrand()
        { 
            //search for all the brand available
            String cmd = "Select idBrand, brand, BOZR, TD from Brand";
            SqlCeCommand cmdSelect = new SqlCeCommand(cmd, this.conn);

            var reader = cmdSelect.ExecuteReader();

            Brand found = null;
            List<Brand> brands = new List<Brand>();
            while (reader.Read())
            {
                // GetString throws if brand, BOZR or TD is NULL in any row, so all three columns
                // need values.
                found = new Brand(reader.GetInt16(0), reader.GetString(1), reader.GetString(2), reader.GetString(3));
                brands.Add(found);
            }
            reader.Close();
            cmdSelect.Parameters.Clear();
            cmdSelect.Dispose();
            return brands;
        }

    }
}
