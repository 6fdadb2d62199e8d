public partial class ShowWant
{
    protected global::Header Header1;
    protected global::Footer Footer1;
}
