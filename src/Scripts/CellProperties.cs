/*
 * Attaches a cell's stCell data, theme and type to a GameObject.
 */
using UnityEngine;

public class CellProperties : MonoBehaviour
{
    public stCell Cell;
    public enCellTheme Theme;
    public enCellType Type;
}
