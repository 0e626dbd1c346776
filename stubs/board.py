# Stands in for the SelreRen relay board.
import socket

server = socket.create_server(('127.0.0.1', 1001))
state = 0
while True:
    client = server.accept()[0]
    number, action = client.recv(2)
    state = state & ~(1 << number - 1) | action << number - 1
    print('Relay', number, ['OFF', 'ON'][action], flush=True)
    client.send(bytes([state]))
    client.close()
