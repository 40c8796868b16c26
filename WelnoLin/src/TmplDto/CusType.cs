namespace WelnoLin.TmplDto
{
    /// <summary>
    /// 往来单位类别
    /// </summary>
    enum CusType
    {
        Customer = 1,
        Supplier = 2,
        Branch = 3,
        Employee = 4,
        Shipper = 5
    }
}
