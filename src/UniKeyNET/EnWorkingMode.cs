namespace UniKeyNET
{
    public enum EnWorkingMode
    {
        non,
        LоcalOnly,
        ΝetworkOnly
    }
}
