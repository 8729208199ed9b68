// Stands in for the sniper kit's AS_Environment (outside code): a type only, as AS_SniperKit names it.
public class AS_Environment
{
}
