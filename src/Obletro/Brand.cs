namespace Obletro
{
  /// <summary>
  /// Holds one Brand row: its id, its code and the lens BOZR and TD texts.
  /// </summary>
  class Brand
  {
    private short _idBrand;
    private string _brand;
    private string _BOZR;
    private string _TD;

    public Brand(short idBrand, string brand, string BOZR, string TD)
    {
      _idBrand = idBrand;
      _brand = brand;
      _BOZR = BOZR;
      _TD = TD;
    }

    public short idBrand { get { return _idBrand; } }

    public string brand { get { return _brand; } }

    public string BOZR { get { return _BOZR; } }

    public string TD { get { return _TD; } }
  }
}
