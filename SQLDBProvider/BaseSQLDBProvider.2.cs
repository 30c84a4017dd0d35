namespace SQLDBProvider
{
}
