namespace BraveTra.Engine.MYSUS
{
}
