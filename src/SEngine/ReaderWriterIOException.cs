namespace SEngine
{
}
