/*
 * Stand-in for the dongle maker's UniKey64 driver library, built as libUniKey64.so.
 * No UniKey dongle is attached: every function returns UNIKEY_NOT_ATTACHED and writes nothing.
 * Signatures follow the declarations in clsUniKey64.cs.
 */
#include <stdint.h>

#define UNIKEY_NOT_ATTACHED 7u

uint32_t UniKey_Find(uint16_t *handle, uint32_t *password1, uint32_t *password2)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Find_Next(uint16_t *handle, uint32_t *password1, uint32_t *password2)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_User_Logon(uint16_t *handle, uint16_t *password1, uint16_t *password2)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Vender_Logon(uint16_t *handle, uint16_t *password1, uint16_t *password2, uint16_t *password3, uint16_t *password4)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Logoff(uint16_t *handle)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Read_Memory(uint16_t *handle, uint16_t *startAddress, uint16_t *length, uint8_t *buffer)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Write_Memory(uint16_t *handle, uint16_t *startAddress, uint16_t *length, uint8_t *buffer)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Write_SoftID(uint16_t *handle, uint32_t *softID)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Read_SoftID(uint16_t *handle, uint32_t *softID)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Set_Module(uint16_t *handle, uint16_t *module, uint16_t *value, uint16_t *decrease)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Get_Module(uint16_t *handle, uint16_t *module, uint16_t *value)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Generate_New_Password(uint16_t *handle, uint32_t *seed, uint16_t *password1, uint16_t *password2, uint16_t *password3, uint16_t *password4)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Encrypt(uint16_t *handle, uint32_t *keyNumber, uint32_t *length, uint8_t *buffer)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Decrypt(uint16_t *handle, uint32_t *keyNumber, uint32_t *length, uint8_t *buffer)
{
    return UNIKEY_NOT_ATTACHED;
}

uint32_t UniKey_Read_UpdateTag(uint16_t *handle, uint32_t *updateTag)
{
    return UNIKEY_NOT_ATTACHED;
}
