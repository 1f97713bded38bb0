/// <summary>
/// Which wheels a JCar's motor drives.
/// </summary>
public enum JWheelType { Front, Back, All }
