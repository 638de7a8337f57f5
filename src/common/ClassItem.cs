namespace common
{
    /// <summary>
    /// موردی که جعبه جستجو برمی گرداند
    /// </summary>
    public class ClassItem : ItemBaseClass
    {
    }
}
