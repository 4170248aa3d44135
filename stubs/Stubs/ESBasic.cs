// Stand-in for the ESBasic library (not served here): the one generic callback delegate the code uses.
namespace ESBasic
{
    public delegate void CbGeneric<T>(T obj);
}
