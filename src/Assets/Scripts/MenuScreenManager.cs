// MenuSysData declares a MenuScreenManager (m_MenuManager) and no line of the game reads it: the type exists so that the field compiles.
public class MenuScreenManager
{
}
