namespace tac
{
}
