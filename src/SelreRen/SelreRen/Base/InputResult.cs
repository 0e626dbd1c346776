/*
 * Declares the callback type that receives an integer reply for a sent output command.
 */
namespace RALVIZO.SELREREN.Base
{
    delegate void InputResult(int result);
}
