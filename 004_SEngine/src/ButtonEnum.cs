namespace SEngine
{
    class ButtonEnum
    {
    }
}
