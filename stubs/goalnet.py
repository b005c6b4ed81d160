# Stand-in for the goal network server, answering from goals.txt.
import os
from xmlrpc.server import SimpleXMLRPCServer

links = {}
for line in open(os.path.join(os.path.dirname(__file__), 'goals.txt')):
	state, _, previous = line.partition(':')
	links[state.strip()] = [p.strip() for p in previous.split(',')]
server = SimpleXMLRPCServer(('localhost', 8000), logRequests=False)
server.register_function(lambda states: [p for s in states for p in links.get(s, [])], 'find_previous_state')
server.serve_forever()
