using UnityEngine;

public enum PE_Grav {none, constant, planetary};
