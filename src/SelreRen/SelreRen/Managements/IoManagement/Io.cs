/*
 * Enumerations whose values are the bytes sent for an output number and its on/off action.
 */
namespace RALVIZO.SELREREN.Managements.IoManagement
{
    enum IoAction { OUT_OFF = 0, OUT_ON = 1 }

    enum IoNumber { OUT_1 = 1, OUT_2, OUT_3, OUT_4, OUT_5, OUT_6 }
}
