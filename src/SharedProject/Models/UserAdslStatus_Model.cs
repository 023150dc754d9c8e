/*
 * Declares an internal class that holds one Description string and has no other members or
 * behavior.
 */
using System;

namespace SharedProject.Models
{
    class UserAdslStatus_Model
    {
       public String Description { get; set; }
    }
}
