/*
 * Holds one query row as a plain mutable record: the full constructor or the matching properties
 * set its eight fields, with no checks or derived values.
 */
namespace Obletro
{
  class QueryResult
  {
    private int _idCaso;
    private short _tipoRiga;
    private double _sfero;
    private double _cilindro;
    private short _asse;
    private bool _attiva;
    private string _risposta;
    private string _alert;
    /// <summary>
    /// Argument order differs from field order: attiva comes third, after tipoRiga, so positional
    /// callers must follow this signature.
    /// </summary>
    public QueryResult(int idCaso, short tipoRiga, bool attiva, double sfero, double cilindro, short asse, string risposta, string alert)
    {
      _idCaso = idCaso;
      _tipoRiga = tipoRiga;
      _sfero = sfero;
      _cilindro = cilindro;
      _asse = asse;
      _risposta = risposta;
      _alert = alert;
      _attiva = attiva;
    }

    /// <summary>
    /// Leaves every field at its default (0, false or null) until the properties are set.
    /// </summary>
    public QueryResult()
    {
    }

    public int idCaso { get { return _idCaso; } set { _idCaso = value; } }

    public short tipoRiga { get { return _tipoRiga; } set { _tipoRiga = value; } }

    public bool attiva { get { return _attiva; } set { _attiva = value; } }

    public double sfero { get { return _sfero; } set { _sfero = value; } }

    public double cilindro { get { return _cilindro; } set { _cilindro = value; } }

    public short asse { get { return _asse; } set { _asse = value; } }

    public string risposta { get { return _risposta; } set { _risposta = value; } }

    public string alert { get { return _alert; } set { _alert = value; } }
  }
}
